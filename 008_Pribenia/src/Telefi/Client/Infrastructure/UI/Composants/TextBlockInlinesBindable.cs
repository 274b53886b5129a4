/*
 * Shows XAML inline markup as formatted text. Setting TextEx wraps the string in a TextBlock
 * element in the WPF presentation namespace, loads it with XamlReader and replaces this block's
 * Inlines with the parsed ones. Text that does not load is shown unchanged as a single Run, and
 * null or empty text just clears the block.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using Caliburn.PresentationFramework;

namespace Pribenia.Telefi.Client.Infrastructure.UI.Composants
{
    public class TextBlockInlinesBindable : TextBlock
    {
        public static readonly DependencyProperty TextExProperty = DependencyProperty.Register("TextEx", typeof(string), typeof(TextBlockInlinesBindable), new UIPropertyMetadata(null, OnPropertyChanged));

        public string TextEx
        {
            get { return (string)GetValue(TextExProperty); }
            set { SetValue(TextExProperty, value); }
        }

        private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var textBlock = sender as TextBlockInlinesBindable;
            if (textBlock == null)
                return;

            // A null or non-string value gives an empty collection, which clears the current
            // inlines.
            var inlines = ParseInlines(e.NewValue as string);

            textBlock.Inlines.Clear();
            textBlock.Inlines.AddRange(inlines);
        }

        private static ObservableCollection<Inline> ParseInlines(string text)
        {
            if (string.IsNullOrEmpty(text))
                return new BindableCollection<Inline>();

            var inlines = new BindableCollection<Inline>();
            // For example, "Prix <Bold>net</Bold>" becomes a TextBlock whose inlines are a Run and
            // a Bold.
            var textBlockXml = new StringBuilder(text.Length + 23)
                .Append("<TextBlock xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">")
                .Append(text)
                .Append("</TextBlock>");

            using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(textBlockXml.ToString())))
            {
                try
                {
                    // Any root that is not a TextBlock yields no inlines.
                    if (XamlReader.Load(stream) is TextBlock deserialized)
                    {
                        foreach (var inline in deserialized.Inlines)
                        {
                            inlines.Add(inline);
                        }
                    }
                }
                catch (Exception)
                {
                    // si on n'arrive pas à parser le texte on le met tel quel dans les inlines
                    inlines.Add(new Run(text));
                }
            }

            return inlines;
        }
    }
}
