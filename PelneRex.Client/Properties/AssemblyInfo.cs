using System.Windows;

// The client's controls whose default style key is their own type find their default styles in this assembly's
// theme dictionary, themes/generic.xaml (the project sets GenerateAssemblyInfo false, so the attribute stands here).
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
