/*
 * Shows one of two help texts in a window, chosen by two tab toggles, turning a small
 * Markdown-like syntax into a FlowDocument with a clickable contents list beside it. OnTabChecked
 * fetches the text from HelpContent for the current Loc language and passes it to Render. Render
 * reads the text line by line and keeps the open list or table across consecutive lines. It hands
 * bold and code spans to AddInlines and headings to AddToc, which ties each sidebar entry to its
 * heading block. A support button opens an external address through the shell.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using JPEmuRenamer.Services;

namespace JPEmuRenamer.Views
{
    public partial class HelpWindow : Window
    {
        /// <summary>
        /// A zero-length value disables the support button in the constructor and makes OnSupport
        /// return early.
        /// </summary>
        const string SupportUrl = "https://sponsor.example/project";

        public HelpWindow(string tab = "Play")
        {
            InitializeComponent();
            SupportButton.IsEnabled = SupportUrl.Length > 0;
            // The comparison is exact and case-sensitive, so any other value, including null or
            // "rename", selects the Play tab.
            if (tab == "Rename") RenameTab.IsChecked = true;
            else PlayTab.IsChecked = true;
        }

        /// <summary>
        /// Uses the same rule as the constructor, so a window that is already open can be switched
        /// to another tab.
        /// </summary>
        public void ShowTab(string tab)
        {
            if (tab == "Rename") RenameTab.IsChecked = true;
            else PlayTab.IsChecked = true;
        }

        void OnTabChecked(object sender, RoutedEventArgs e)
        {
            var lang = Loc.Instance.Language;
            // The language is read on every render, so a language change shows up the next time a
            // tab is checked.
            Render(RenameTab.IsChecked == true ? HelpContent.Rename(lang) : HelpContent.Play(lang));
        }

        void OnClose(object sender, RoutedEventArgs e) => Close();

        void OnSupport(object sender, RoutedEventArgs e)
        {
            if (SupportUrl.Length == 0) return;
            // UseShellExecute lets the shell open the address with its default handler. Any
            // failure is shown as a warning box owned by this window instead of propagating.
            try { Process.Start(new ProcessStartInfo(SupportUrl) { UseShellExecute = true }); }
            catch (Exception ex) { MessageBox.Show(this, ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Warning); }
        }

        /// <summary>
        /// FindResource throws when the key is not found, and the cast fails if the resource is not
        /// a Brush, so every key used here must exist in the window's resources.
        /// </summary>
        Brush BrushOf(string key) => (Brush)FindResource(key);

        // ---------------- Markdown renderer ----------------
        void Render(string source)
        {
            // An infinite ColumnWidth keeps the text in one column; MaxPageWidth caps the line
            // length.
            var doc = new FlowDocument
            {
                FontFamily = (FontFamily)FindResource("UiFont"),
                FontSize = 14.5,
                Foreground = BrushOf("TextBrush"),
                Background = BrushOf("BgBrush"),
                PagePadding = new Thickness(36, 24, 36, 40),
                LineHeight = 25,
                TextAlignment = TextAlignment.Left,
                MaxPageWidth = 900,
                ColumnWidth = double.PositiveInfinity
            };
            // Each render rebuilds the contents list, so clearing it first stops entries from
            // piling up across tab switches.
            TocPanel.Children.Clear();

            var lines = source.Replace("\r\n", "\n").Split('\n');
            // These hold the list or table currently being filled, so consecutive "- " or "|"
            // lines append to the same block. EndBlocks closes them, which makes the next such
            // line start a new block.
            List? list = null;
            Table? table = null;
            TableRowGroup? rows = null;

            void EndBlocks() { list = null; table = null; rows = null; }

            foreach (var raw in lines)
            {
                // Only trailing whitespace is removed, so an indented "  - x" does not match the
                // list prefix and renders as a plain paragraph.
                var line = raw.TrimEnd();
                if (line.Length == 0) { EndBlocks(); continue; }

                if (line.StartsWith("# "))
                {
                    EndBlocks();
                    var p = new Paragraph(new Run(line.Substring(2)))
                    {
                        // The first block of the document gets no top margin; later top-level
                        // headings get a 30-unit gap above them.
                        FontSize = 23, FontWeight = FontWeights.Bold,
                        Margin = new Thickness(0, doc.Blocks.Count == 0 ? 0 : 30, 0, 8),
                        BorderBrush = BrushOf("LineBrush"), BorderThickness = new Thickness(0, 0, 0, 1),
                        Padding = new Thickness(0, 0, 0, 6)
                    };
                    doc.Blocks.Add(p);
                    AddToc(line.Substring(2), p, false);
                }
                else if (line.StartsWith("## "))
                {
                    EndBlocks();
                    var p = new Paragraph(new Run(line.Substring(3)))
                    {
                        FontSize = 17.5, FontWeight = FontWeights.SemiBold,
                        Margin = new Thickness(0, 18, 0, 4)
                    };
                    doc.Blocks.Add(p);
                    AddToc(line.Substring(3), p, true);
                }
                else if (line.StartsWith("- "))
                {
                    // A list item closes any open table but leaves an open list in place, so
                    // bullets separated only by other bullets share one List.
                    table = null; rows = null;
                    if (list == null)
                    {
                        list = new List { MarkerStyle = TextMarkerStyle.Disc, Margin = new Thickness(0, 4, 0, 8), Padding = new Thickness(22, 0, 0, 0) };
                        doc.Blocks.Add(list);
                    }
                    var p = new Paragraph { Margin = new Thickness(0, 2, 0, 2) };
                    AddInlines(p.Inlines, line.Substring(2));
                    list.ListItems.Add(new ListItem(p));
                }
                else if (line.StartsWith("|"))
                {
                    list = null;
                    // All leading and trailing pipes are stripped before splitting. For example,
                    // "| a | b |" becomes "a | b " and then the cells ["a", "b"].
                    var cells = line.Trim('|').Split('|').Select(c => c.Trim()).ToList();
                    // The first row of each new table is styled as the header.
                    bool isHeader = table == null;
                    if (table == null)
                    {
                        table = new Table { CellSpacing = 0, Margin = new Thickness(0, 8, 0, 12), BorderBrush = BrushOf("LineBrush"), BorderThickness = new Thickness(1) };
                        for (int i = 0; i < cells.Count; i++)
                        {
                            // Last column wider, first column medium.
                            double w = i == cells.Count - 1 ? (cells.Count == 2 ? 1.6 : 1.2) : (i == 0 ? 0.8 : 0.6);
                            // Worked example: three cells give star widths 0.8, 0.6 and 1.2, two
                            // cells give 0.8 and 1.6, and a single cell counts as last and gets
                            // 1.2.
                            table.Columns.Add(new TableColumn { Width = new GridLength(w, GridUnitType.Star) });
                        }
                        rows = new TableRowGroup();
                        table.RowGroups.Add(rows);
                        doc.Blocks.Add(table);
                    }
                    // The count includes the header row, so the first data row sees 1 and gets
                    // PanelBrush and the second sees 2 and gets Panel2Brush. The table and rows
                    // are always created together, so rows is set whenever table is.
                    var row = new TableRow { Background = isHeader ? BrushOf("Panel3Brush") : (rows!.Rows.Count % 2 == 0 ? BrushOf("Panel2Brush") : BrushOf("PanelBrush")) };
                    foreach (var c in cells)
                    {
                        var para = new Paragraph { Margin = new Thickness(0), FontWeight = isHeader ? FontWeights.SemiBold : FontWeights.Normal };
                        AddInlines(para.Inlines, c);
                        row.Cells.Add(new TableCell(para)
                        {
                            Padding = new Thickness(10, 6, 10, 6),
                            BorderBrush = BrushOf("LineBrush"),
                            BorderThickness = new Thickness(0, 0, 1, 1)
                        });
                    }
                    rows!.Rows.Add(row);
                }
                else if (line.StartsWith("> "))
                {
                    // Each "> " line becomes its own boxed paragraph, so consecutive quote lines
                    // render as separate boxes.
                    EndBlocks();
                    var p = new Paragraph
                    {
                        Background = BrushOf("Panel2Brush"),
                        BorderBrush = BrushOf("AccentBrush"),
                        BorderThickness = new Thickness(3, 0, 0, 0),
                        Padding = new Thickness(14, 8, 14, 8),
                        Margin = new Thickness(0, 8, 0, 10),
                        Foreground = BrushOf("SubBrush")
                    };
                    AddInlines(p.Inlines, line.Substring(2));
                    doc.Blocks.Add(p);
                }
                else
                {
                    EndBlocks();
                    var p = new Paragraph { Margin = new Thickness(0, 4, 0, 6) };
                    AddInlines(p.Inlines, line);
                    doc.Blocks.Add(p);
                }
            }

            Viewer.Document = doc;
        }

        /// <summary>
        /// The capturing group makes Regex.Split keep the matched spans in its output. For example,
        /// "a **b** c" splits into "a ", "**b**" and " c". Markers with no closing partner stay as
        /// literal text, and spans do not nest.
        /// </summary>
        static readonly Regex InlineRe = new(@"(\*\*[^*]+\*\*|`[^`]+`)");

        void AddInlines(InlineCollection target, string text)
        {
            foreach (var part in InlineRe.Split(text))
            {
                // Split yields empty strings when a match sits at the start or end of the text or
                // two matches are adjacent.
                if (part.Length == 0) continue;
                if (part.StartsWith("**") && part.EndsWith("**") && part.Length > 4)
                {
                    // The slice strips the two asterisks on each side; the length check guarantees
                    // there is inner text left.
                    target.Add(new Bold(new Run(part[2..^2])));
                }
                else if (part.StartsWith('`') && part.EndsWith('`') && part.Length > 2)
                {
                    // The code text is hosted as a UI element so it can sit in a rounded, bordered
                    // chip. As a result the chip cannot wrap across lines.
                    var code = new TextBlock(new Run(part[1..^1]))
                    {
                        FontFamily = new FontFamily("Consolas, Yu Gothic UI"),
                        FontSize = 13,
                        Foreground = BrushOf("TextBrush")
                    };
                    var chip = new Border
                    {
                        Child = code,
                        Background = BrushOf("Panel3Brush"),
                        BorderBrush = BrushOf("Line2Brush"),
                        BorderThickness = new Thickness(1),
                        CornerRadius = new CornerRadius(4),
                        Padding = new Thickness(5, 0, 5, 1),
                        Margin = new Thickness(1, 0, 1, 0)
                    };
                    target.Add(new InlineUIContainer(chip) { BaselineAlignment = BaselineAlignment.Center });
                }
                else
                {
                    target.Add(new Run(part));
                }
            }
        }

        void AddToc(string text, Block target, bool sub)
        {
            var item = new Border
            {
                Child = new TextBlock
                {
                    Text = text, TextWrapping = TextWrapping.Wrap,
                    FontSize = sub ? 13 : 14, FontWeight = sub ? FontWeights.Normal : FontWeights.SemiBold,
                    Foreground = sub ? BrushOf("SubBrush") : BrushOf("TextBrush")
                },
                Background = Brushes.Transparent,
                CornerRadius = new CornerRadius(6),
                Padding = new Thickness(sub ? 22 : 10, 5, 8, 5),
                Margin = new Thickness(0, sub ? 0 : 8, 0, 0),
                Cursor = Cursors.Hand
            };
            // Each handler captures its own item, giving a hover highlight that resets when the
            // pointer leaves.
            item.MouseEnter += (_, _) => item.Background = BrushOf("Panel3Brush");
            item.MouseLeave += (_, _) => item.Background = Brushes.Transparent;
            // Clicking an entry asks the heading block to bring itself into view, which scrolls
            // the viewer to that heading.
            item.MouseLeftButtonUp += (_, _) => target.BringIntoView();
            TocPanel.Children.Add(item);
        }
    }
}
