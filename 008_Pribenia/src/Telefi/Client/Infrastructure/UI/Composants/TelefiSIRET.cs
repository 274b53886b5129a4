/*
 * A WPF control that holds a SIREN and a NIC as dependency properties and turns ErrorColor red
 * whenever a new SIREN fails a Luhn check. It turns ErrorColor transparent when the check passes.
 * NIC has no change handler, so it is never validated.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants;

public class TelefiSIRET : Control {
    public static readonly DependencyProperty ErrorColorProperty;
    public static readonly DependencyProperty SIRENProperty;
    public static readonly DependencyProperty NICProperty;
    static TelefiSIRET() {
        ErrorColorProperty = DependencyProperty.Register("ErrorColor", typeof(Color), typeof(TelefiSIRET), new UIPropertyMetadata(Brushes.Transparent.Color));
        // The default "000000000" has a digit sum of 0 and so passes the check. This agrees with
        // the transparent ErrorColor default.
        SIRENProperty = DependencyProperty.Register("SIREN", typeof(string), typeof(TelefiSIRET), new UIPropertyMetadata("000000000", ControleSiren));
        NICProperty = DependencyProperty.Register("NIC", typeof(string), typeof(TelefiSIRET), new UIPropertyMetadata("00000"));

        // Default style is looked up by this type, so a theme style keyed on TelefiSIRET supplies
        // its template.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(TelefiSIRET), new FrameworkPropertyMetadata(typeof(TelefiSIRET)));
    }
    private static void ControleSiren(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
        long valeur;
        bool estValide = true;
        int index = 0;
        int somme = 0;
        int valeurIndex = 0;
        // Null, empty or any length other than 9 is marked invalid without computing a checksum.
        if (string.IsNullOrEmpty((sender as TelefiSIRET).SIREN) || (sender as TelefiSIRET).SIREN.Length != 9) {
            estValide = false;
        }
        else if (!long.TryParse((sender as TelefiSIRET).SIREN, NumberStyles.None, CultureInfo.InvariantCulture, out valeur)) {
            estValide = false;
        }
        if (estValide) {
            index = (sender as TelefiSIRET).SIREN.Length - 1;
            index = (sender as TelefiSIRET).SIREN.Length - 1;
            // Digits are read right to left, and each digit at an odd distance from the end is
            // doubled. For "000000018", 8 counts once and 1 doubled gives 2, for a sum of 10.
            while (index > -1) {
                valeurIndex = int.Parse((sender as TelefiSIRET).SIREN.Substring(index, 1)) * (((sender as TelefiSIRET).SIREN.Length - 1 - index) % 2 == 1 ? 2 : 1);
                // Subtracting 9 equals adding the two digits of the product, e.g. 7 doubled is 14,
                // which counts as 5.
                if (valeurIndex > 9) {
                    valeurIndex -= 9;
                }
                somme += valeurIndex;
                index--;
            }
            // The number is valid only when the sum is a multiple of 10.
            if (somme % 10 != 0) {
                (sender as TelefiSIRET).ErrorColor = Brushes.Red.Color;
            }
            else {
                (sender as TelefiSIRET).ErrorColor = Brushes.Transparent.Color;
            }
        }
        else {
            (sender as TelefiSIRET).ErrorColor = Brushes.Red.Color;
        }
    }
    public Color ErrorColor {
        get {
            return (Color)GetValue(ErrorColorProperty);
        }
        set {
            SetValue(ErrorColorProperty, value);
        }
    }
    public string NIC {
        get {
            return (string)GetValue(NICProperty);
        }
        set {
            SetValue(NICProperty, value);
        }
    }
    public string SIREN {
        get {
            return (string)GetValue(SIRENProperty);
        }
        set {
            SetValue(SIRENProperty, value);
        }
    }
}
