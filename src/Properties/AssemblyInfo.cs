using System.Windows;

// The generic dictionary, Themes/Generic.xaml, lies in this assembly and supplies each control's
// type-keyed style; there are no theme-specific dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
