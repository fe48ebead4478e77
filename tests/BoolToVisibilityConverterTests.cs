/*
 * Tests BoolToVisibilityConverter both ways: with a bool target the "True" parameter inverts the
 * value, and with a Visibility target true gives Visible and false Collapsed, inverted by the same
 * parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using PrintSetup;
using Xunit;

public class BoolToVisibilityConverterTests
{
    // As EulaView.xaml gives it: ConverterParameter=True arrives as a string.
    const string Invert = "True";
    static readonly BoolToVisibilityConverter Converter = new BoolToVisibilityConverter();

    [Fact]
    public void DeclineRadioShowsTheInverseOfAcceptEula()
    {
        // With a bool? target the result is a bool, not a Visibility, and the string "True"
        // inverts it.
        Assert.Equal(true, Converter.Convert(false, typeof(bool?), Invert, CultureInfo.InvariantCulture));
        Assert.Equal(false, Converter.Convert(true, typeof(bool?), Invert, CultureInfo.InvariantCulture));
        Assert.Equal(false, Converter.ConvertBack(true, typeof(bool), Invert, CultureInfo.InvariantCulture));
        Assert.Equal(true, Converter.ConvertBack(false, typeof(bool), Invert, CultureInfo.InvariantCulture));
    }

    [Fact]
    public void GivesVisibilityToAVisibilityTarget()
    {
        Assert.Equal(Visibility.Visible, Converter.Convert(true, typeof(Visibility), null, CultureInfo.InvariantCulture));
        // Inverting false gives Visible.
        Assert.Equal(Visibility.Visible, Converter.Convert(false, typeof(Visibility), Invert, CultureInfo.InvariantCulture));
        Assert.Equal(Visibility.Collapsed, Converter.Convert(false, typeof(Visibility), null, CultureInfo.InvariantCulture));
        // Collapsed reads back as false when no parameter inverts it.
        Assert.Equal(false, Converter.ConvertBack(Visibility.Collapsed, typeof(bool), null, CultureInfo.InvariantCulture));
    }
}
