/*
 * Holds three strings describing one language (type, name and file), as filled by
 * LanguageRegistry. Being a struct, it is copied on assignment and when added to a list, and its
 * default value has all three properties null.
 */
using System;
using System.Runtime.CompilerServices;

namespace LanguageModel
{
    internal struct LanguageInfo
    {
        private string type;
        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { type = value; }
        }
        private string name;
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { name = value; }
        }
        private string file;
        public string File
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return file; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { file = value; }
        }
    }
}
