using System.Reflection;

// 어셈블리의 일반 정보는 다음 특성 집합을 통해 제어됩니다.
// 어셈블리와 관련된 정보를 변경하려면
// 이 특성 값을 변경합니다.

[assembly: AssemblyCompany("SYNELIA")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCopyright("Copyright ⓒ SYNELIA. 2012. All rights reserved.")]
[assembly: AssemblyDefaultAlias("라벨프린터™")]    
[assembly: AssemblyDescription("바코드 라벨프린트 제어를 위한 App.Component 입니다.")]

[assembly: AssemblyVersion("6.1.2020.1212")]
[assembly: AssemblyFileVersion("6.1.2020.1212")]
[assembly: AssemblyInformationalVersion("12월 2020")]
[assembly: AssemblyProduct("라벨프린터™")]
[assembly: AssemblyTitle("VelveTo")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VelveTo.Tests")]
