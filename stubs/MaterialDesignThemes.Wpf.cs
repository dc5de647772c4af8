// Stand-in for the MaterialDesignThemes package, which NuGet here does not serve:
// only its namespace, so that `using MaterialDesignThemes.Wpf;` in src/MainLogin.xaml.cs compiles.
namespace MaterialDesignThemes.Wpf
{
}
