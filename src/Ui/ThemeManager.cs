/*
 * Switches the application's color theme by replacing the first merged resource dictionary with
 * one of the Colors XAML files.
 */
using System.Windows;

namespace JPEmuRenamer.Ui;

public static class ThemeManager
{
    public const string Light = "Light";
    public const string Dark = "Dark";
    public const string Aqua = "Aqua";
    public const string Metal = "Metal";
    public const string Pink = "Pink";
    public const string Chic = "Chic";

    public static void Apply(string theme)
    {
        // An unknown or mistyped name falls back to Light.
        var name = theme == Dark || theme == Aqua || theme == Metal || theme == Pink || theme == Chic ? theme : Light;
        var dict = new ResourceDictionary { Source = new System.Uri("pack://application:,,,/Ui/Colors." + name + ".xaml") };
        // Index 0 must already hold a dictionary for this to work.
        Application.Current.Resources.MergedDictionaries[0] = dict;
    }
}
