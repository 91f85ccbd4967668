using System.Collections.Generic;
using System.Drawing;
using RibbonTabControls;

namespace VelveTo.Controls
{
    /// <summary>
    /// The tab buttons of a RibbonTabControl, by key in the order they were added: page tabs
    /// under their page Name, the extra button and the two scroll arrows under fixed keys.
    /// </summary>
    internal class TabButtonManager
    {
        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, RibbonTabButton> buttons = new Dictionary<string, RibbonTabButton>();
        private Font textFont;

        /// <summary>
        /// Key of the extra button left of the tabs; '|' keeps the fixed keys apart from page names.
        /// </summary>
        public string DefaultButtonKey
        {
            get { return "|DefaultButton"; }
        }

        public string DefaultMoveLeftKey
        {
            get { return "|MoveLeft"; }
        }

        public string DefaultMoveRightKey
        {
            get { return "|MoveRight"; }
        }

        public int Count
        {
            get { return keys.Count; }
        }

        /// <summary>
        /// Caption font of every button, including the ones added later.
        /// </summary>
        public Font TextFont
        {
            set
            {
                textFont = value;
                foreach (RibbonTabButton button in buttons.Values)
                {
                    button.TextFont = value;
                }
            }
        }

        /// <summary>
        /// Adds the button under the key; a key already there (pages not yet named while a form
        /// is built) gets the new button in its place.
        /// </summary>
        public void Add(string key, RibbonTabButton button)
        {
            if (!buttons.ContainsKey(key))
                keys.Add(key);
            buttons[key] = button;
            if (textFont != null)
            {
                button.TextFont = textFont;
            }
        }

        public void Clear()
        {
            keys.Clear();
            buttons.Clear();
        }

        public void DrawButtons(Graphics g)
        {
            foreach (string key in keys)
            {
                buttons[key].Paint(g);
            }
        }

        /// <summary>
        /// Key of the first button whose bounds hold the point, or "" when none does.
        /// </summary>
        public string GetButtonKey(Point point)
        {
            foreach (string key in keys)
            {
                if (buttons[key].ButtonBound.Contains(point))
                {
                    return key;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Bounds of the button with that key, or Rectangle.Empty for an unknown key.
        /// </summary>
        public Rectangle GetRect(string key)
        {
            RibbonTabButton button;
            if (key != null && buttons.TryGetValue(key, out button))
            {
                return button.ButtonBound;
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Hands a click at the point to the button with that key, which selects it and raises its
        /// click and close handlers. The handlers may rebuild this set.
        /// </summary>
        public void SetClickButton(string key, Point point)
        {
            RibbonTabButton button;
            if (key != null && buttons.TryGetValue(key, out button))
            {
                button.UpdateHover(point);
                button.HandleMouseClick(point);
            }
        }

        /// <summary>
        /// Marks the button with that key as the selected one.
        /// </summary>
        public void SetClickButtonByKey(string key)
        {
            foreach (string k in keys)
            {
                buttons[k].IsSelected = k == key;
            }
        }

        public void ClearEnterButton()
        {
            foreach (RibbonTabButton button in buttons.Values)
            {
                button.IsHover = false;
                button.IsCloseHover = false;
            }
        }

        /// <summary>
        /// Updates the hover marks for the mouse at the point. Returns whether a button's hover
        /// changed; change is set when a close glyph's hover changed.
        /// </summary>
        public bool SetEnterButton(Point point, ref bool change)
        {
            bool hoverChanged = false;
            foreach (RibbonTabButton button in buttons.Values)
            {
                bool hover = button.IsHover;
                bool closeHover = button.IsCloseHover;
                button.UpdateHover(point);
                hoverChanged |= hover != button.IsHover;
                change |= closeHover != button.IsCloseHover;
            }
            return hoverChanged;
        }
    }
}
