/*
 * Builds the default model of a single-section keyboard with 44 addressed LEDs, 14 keys and nine
 * public LEDs, and prints its LED and key labels to a PDF. PrintKeyboard draws four columns of
 * eleven boxes on an A4 landscape page. Three consecutive loops draw each column's rows and share
 * one running vertical offset, so their order fixes where every box lands. Rows 5 and 6 are taller
 * and hold a key label together with an LED label. The static grids map layout cells to LED
 * addresses, key addresses, public LED types and the one section.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.Entities;
using DevExpress.Pdf;

namespace TallaRen.Vesta.Vesta.DB.Models;

public sealed class DCWF : Keyboard
{
    /// <summary>
    /// Keys ends up with 14 entries. Fire and PanelControl have no address. Reset, SoundSilence,
    /// AbortAlarm and Output belong to section 1. Eight more keys have addresses 1 to 8 and no Type
    /// assigned. Address 1 therefore appears on five keys, so Address alone does not identify a
    /// key.
    /// </summary>
    internal DCWF()
    {
        Leds = [];

        Keys =
        [
            new Key()
            {
                Type = EKeyType.Fire,
                Keyboard = this
            },
            new Key()
            {
                Type = EKeyType.PanelControl,
                Keyboard = this
            }
        ];

        Sections =
        [
            new Section() { Address = 1, Keyboard = this }
        ];

        Keys.AddRange(new List<Key>()
        {
            new()
            {
                Address = 1,
                Type = EKeyType.Reset,
                Keyboard = this
            },
            new()
            {
                Address = 1,
                Type = EKeyType.SoundSilence,
                Keyboard = this
            },
            new()
            {
                Address = 1,
                Type = EKeyType.AbortAlarm,
                Keyboard = this
            },
            new()
            {
                Address = 1,
                Type = EKeyType.Output,
                Keyboard = this
            }
        });

        // LED addresses 1 to 44 form four columns of eleven. PrintKeyboard finds each LED by
        // column * 11 + row, so every address in this range must stay present.
        Enumerable.Range(1, 44).ForEach(num =>
        {
            Leds.Add(new Led() { Address = num, Keyboard = this });
        });

        // Eight keys, two for each drawn column, in the order KeysPosition lists them.
        Enumerable.Range(1, 8).ForEach(num =>
        {
            Keys.Add(new Key() { Address = num, Keyboard = this });
        });

        // Five of these LEDs carry FailType WIKFire and two set Use = true. ControlVoltage and
        // Temperature keep the property defaults.
        PublicLeds =
        [
            new PublicLed()
            {
                Type = ELedType.Fire,
                Keyboard = this,
                FailType = EFailType.WIKFire
            },
            new PublicLed()
            {
                Type = ELedType.Failure,
                Keyboard = this,
                FailType = EFailType.WIKFire
            },
            new PublicLed()
            {
                Type = ELedType.OnControl,
                Keyboard = this,
                FailType = EFailType.WIKFire
            },
            new PublicLed()
            {
                Type = ELedType.ControlValve,
                Keyboard = this,
                FailType = EFailType.WIKFire
            },
            new PublicLed()
            {
                Type = ELedType.ControlReserve,
                Keyboard = this,
                FailType = EFailType.WIKFire
            },
            new PublicLed()
            {
                Type = ELedType.OnAutomatics,
                Keyboard = this,
                Use = true
            },
            new PublicLed()
            {
                Type = ELedType.FailureAutomatics,
                Keyboard = this,
                Use = true
            },
            new PublicLed()
            {
                Type = ELedType.ControlVoltage,
                Keyboard = this
            },
            new PublicLed()
            {
                Type = ELedType.Temperature,
                Keyboard = this
            }
        ];

        FontSize = 10;
    }

    /// <summary>
    /// Prints the labels of LEDs 1 to 44 and of the eight numbered keys, and ignores sections and
    /// public LEDs. Any missing LED address or unmatched key makes First throw
    /// InvalidOperationException. isBlack draws white outlines and text over black-filled boxes.
    /// Each call overwrites DCWF.pdf in the base directory and then opens it through the shell.
    /// </summary>
    public static void PrintKeyboard(Keyboard keyboard, bool isBlack)
    {
        var path = Path.Combine(AppContext.BaseDirectory, $"DCWF.pdf");

        using (var documentProcessor = new PdfDocumentProcessor())
        {
            documentProcessor.CreateEmptyDocument();

            using (var graphics = documentProcessor.CreateGraphics())
            {
                PdfPage page = documentProcessor.AddNewPage(PdfPaperSize.A4Rotated);

                // Columns are 76.68 wide and start at x = 50 + column * 76.68, so column 3 starts
                // at 280.04.
                Enumerable.Range(0, 4).ForEach(column =>
                {
                    // Declared inside the column lambda so that each column restarts at y = 50.
                    // The three row loops below capture this same variable and advance it.
                    float offset = 50;

                    // Rows 1 to 4 are 31.24 high. After them the offset is 50 + 4 * 31.24 =
                    // 174.96.
                    Enumerable.Range(1, 4).ForEach(row =>
                    {
                        using (var pen = new Pen(isBlack ? Color.White : Color.Black, 1))
                        {
                            if (isBlack)
                            {
                                graphics.FillRectangle(new SolidBrush(Color.Black),
                                    new RectangleF(50 + column * 76.68f, offset, 76.68f, 31.24f));
                            }

                            graphics.DrawRectangle(pen, new RectangleF(50 + column * 76.68f, offset, 76.68f, 31.24f));

                            // Addresses run down each column first. Example: column 2, row 3 gives
                            // 2 * 11 + 3 = 25, the value in LedsPosition[2, 2].
                            var address = column * 11 + row;

                            var led = keyboard.Leds.First(item => item.Address == address);

                            using (var drawBrush = new SolidBrush(Color.FromArgb(255, isBlack ? Color.White : Color.Black)))
                            using (var drawFont = new Font("Segoe UI", (float)led.FontSize, FontStyle.Regular))
                            {
                                var textDrawAreaLines = new List<string>();

                                if (!string.IsNullOrEmpty(led.Description))
                                {
                                    var fullTextSize =
                                        graphics.MeasureString(led.Description, drawFont,
                                            PdfStringFormat.GenericDefault, 72, 72);

                                    // Example: a 24-character label measuring 160 spans ceil(160 /
                                    // 76.68) = 3 widths, so Split gets ceil(24 / 3) = 8. Its
                                    // pieces are stacked with line breaks.
                                    if (fullTextSize.Width > 76.68f)
                                    {
                                        var lines = Split(led.Description,
                                            Convert.ToInt32(Math.Ceiling(led.Description.Length /
                                                                         Math.Ceiling(fullTextSize.Width / 76.68f))));

                                        textDrawAreaLines.Add(string.Join("\n", lines));
                                    }
                                    else
                                    {
                                        textDrawAreaLines.Add(led.Description);
                                    }
                                }

                                var textSize = graphics.MeasureString(string.Join("\n", textDrawAreaLines),
                                    drawFont,
                                    PdfStringFormat.GenericDefault, 72, 72);

                                // Vertical orientation centres the text horizontally, and other
                                // orientations keep it at the left edge. The text is always
                                // centred within the 31.24 height.
                                var textDrawPointF = new PointF(
                                    50 + column * 76.68f +
                                    (led.Orientation == EOrientation.Vertical
                                        ? (76.68f - textSize.Width) / 2
                                        : 0),
                                    offset + (31.24f - textSize.Height) / 2
                                );

                                graphics.DrawString(string.Join("\n", textDrawAreaLines), drawFont,
                                    drawBrush,
                                    textDrawPointF);
                            }

                            // Advancing the offset after each box stacks the rows. The next loop
                            // starts from this value.
                            offset += 31.24f;
                        }
                    });

                    // Rows 5 and 6 are 48.28 high because each holds a key label and an LED label.
                    // They end at 174.96 + 2 * 48.28 = 271.52.
                    Enumerable.Range(5, 2).ForEach(row =>
                    {
                        using (var pen = new Pen(isBlack ? Color.White : Color.Black, 1))
                        {
                            if (isBlack)
                            {
                                graphics.FillRectangle(new SolidBrush(Color.Black),
                                    new RectangleF(50 + column * 76.68f, offset, 76.68f, 48.28f));
                            }

                            graphics.DrawRectangle(pen, new RectangleF(50 + column * 76.68f, offset, 76.68f, 48.28f));

                            var address = column * 11 + row;

                            var led = keyboard.Leds.First(item => item.Address == address);
                            // Row 5 takes the odd key of the column's pair and row 6 the even one.
                            // Column 3 gives keys 7 and 8, as in KeysPosition.
                            var key = keyboard.Keys.First(item =>
                                item.Address == column * 2 + (row == 5 ? 1 : 2) && item.Type == EKeyType.Input);

                            // Both labels use the LED's font size. The LED's orientation sets the
                            // horizontal placement of the combined block.
                            using (var drawBrush = new SolidBrush(Color.FromArgb(255, isBlack ? Color.White : Color.Black)))
                            using (var drawFont = new Font("Segoe UI", (float)led.FontSize, FontStyle.Regular))
                            {
                                var textDrawAreaLines = new List<string>();

                                // The key label is added first, so it appears above the LED label
                                // once the list is joined with line breaks. Either label may be
                                // empty.
                                if (!string.IsNullOrEmpty(key.Description))
                                {
                                    var fullTextSize =
                                        graphics.MeasureString(key.Description, drawFont,
                                            PdfStringFormat.GenericDefault, 72, 72);

                                    if (fullTextSize.Width > 76.68f)
                                    {
                                        var lines = Split(key.Description,
                                            Convert.ToInt32(Math.Ceiling(key.Description.Length /
                                                                         Math.Ceiling(fullTextSize.Width / 76.68f))));

                                        textDrawAreaLines.Add(string.Join("\n", lines));
                                    }
                                    else
                                    {
                                        textDrawAreaLines.Add(key.Description);
                                    }
                                }

                                if (!string.IsNullOrEmpty(led.Description))
                                {
                                    var fullTextSize =
                                        graphics.MeasureString(led.Description, drawFont,
                                            PdfStringFormat.GenericDefault, 72, 72);

                                    if (fullTextSize.Width > 76.68f)
                                    {
                                        var lines = Split(led.Description,
                                            Convert.ToInt32(Math.Ceiling(led.Description.Length /
                                                                         Math.Ceiling(fullTextSize.Width / 76.68f))));

                                        textDrawAreaLines.Add(string.Join("\n", lines));
                                    }
                                    else
                                    {
                                        textDrawAreaLines.Add(led.Description);
                                    }
                                }

                                // Measuring the combined block centres both labels together within
                                // the 48.28 height.
                                var textSize = graphics.MeasureString(string.Join("\n", textDrawAreaLines),
                                    drawFont,
                                    PdfStringFormat.GenericDefault, 72, 72);

                                var textDrawPointF = new PointF(
                                    50 + column * 76.68f +
                                    (led.Orientation == EOrientation.Vertical
                                        ? (76.68f - textSize.Width) / 2
                                        : 0),
                                    offset + (48.28f - textSize.Height) / 2
                                );

                                graphics.DrawString(string.Join("\n", textDrawAreaLines), drawFont, drawBrush,
                                    textDrawPointF);
                            }

                            offset += 48.28f;
                        }
                    });

                    // Rows 7 to 11 return to a height of 31.24 and end the column at 271.52 + 5 *
                    // 31.24 = 427.72. Row 11 of column 3 is LED 44.
                    Enumerable.Range(7, 5).ForEach(row =>
                    {
                        using (var pen = new Pen(isBlack ? Color.White : Color.Black, 1))
                        {
                            if (isBlack)
                            {
                                graphics.FillRectangle(new SolidBrush(Color.Black),
                                    new RectangleF(50 + column * 76.68f, offset, 76.68f, 31.24f));
                            }

                            graphics.DrawRectangle(pen, new RectangleF(50 + column * 76.68f, offset, 76.68f, 31.24f));

                            var address = column * 11 + row;

                            var led = keyboard.Leds.First(item => item.Address == address);

                            using (var drawBrush = new SolidBrush(Color.FromArgb(255, isBlack ? Color.White : Color.Black)))
                            using (var drawFont = new Font("Segoe UI", (float)led.FontSize, FontStyle.Regular))
                            {
                                var textDrawAreaLines = new List<string>();

                                if (!string.IsNullOrEmpty(led.Description))
                                {
                                    var fullTextSize =
                                        graphics.MeasureString(led.Description, drawFont,
                                            PdfStringFormat.GenericDefault, 72, 72);

                                    if (fullTextSize.Width > 76.68f)
                                    {
                                        var lines = Split(led.Description,
                                            Convert.ToInt32(Math.Ceiling(led.Description.Length /
                                                                         Math.Ceiling(fullTextSize.Width / 76.68f))));

                                        textDrawAreaLines.Add(string.Join("\n", lines));
                                    }
                                    else
                                    {
                                        textDrawAreaLines.Add(led.Description);
                                    }
                                }

                                var textSize = graphics.MeasureString(string.Join("\n", textDrawAreaLines),
                                    drawFont,
                                    PdfStringFormat.GenericDefault, 72, 72);

                                var textDrawPointF = new PointF(
                                    50 + column * 76.68f +
                                    (led.Orientation == EOrientation.Vertical
                                        ? (76.68f - textSize.Width) / 2
                                        : 0),
                                    offset + (31.24f - textSize.Height) / 2
                                );

                                graphics.DrawString(string.Join("\n", textDrawAreaLines), drawFont,
                                    drawBrush,
                                    textDrawPointF);
                            }

                            offset += 31.24f;
                        }
                    });
                });

                // The drawing reaches the page only here, at the same 72 DPI used when measuring.
                graphics.AddToPageForeground(page, 72, 72);
            }

            documentProcessor.SaveDocument(path);
        }

        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
    }

    /// <summary>
    /// Eleven rows by four columns. With zero-based indices, cell [row, column] holds column * 11 +
    /// row + 1, the same addressing PrintKeyboard uses.
    /// </summary>
    internal static readonly int[,] LedsPosition =
    {
        { 1, 12, 23, 34 },
        { 2, 13, 24, 35 },
        { 3, 14, 25, 36 },
        { 4, 15, 26, 37 },
        { 5, 16, 27, 38 },
        { 6, 17, 28, 39 },
        { 7, 18, 29, 40 },
        { 8, 19, 30, 41 },
        { 9, 20, 31, 42 },
        { 10, 21, 32, 43 },
        { 11, 22, 33, 44 }
    };

    /// <summary>
    /// Two rows by four columns of key addresses. Each column has its odd key above its even one,
    /// as in rows 5 and 6 of the printed sheet.
    /// </summary>
    internal static readonly int[,] KeysPosition =
    {
        { 1, 3, 5, 7 },
        { 2, 4, 6, 8 }
    };

    /// <summary>
    /// Four rows by three columns of public LED types. Null marks a cell left empty.
    /// </summary>
    internal static readonly ELedType?[,] PublicLedsPosition =
    {
        { ELedType.Fire, ELedType.ControlReserve, ELedType.OnAutomatics },
        { ELedType.Temperature, null, ELedType.FailureAutomatics },
        { ELedType.Failure, null, ELedType.ControlVoltage },
        { ELedType.ControlValve, null, null }
    };

    /// <summary>
    /// A single cell that holds section address 1, the only section this keyboard creates.
    /// </summary>
    internal static readonly int[,] OneSectionsPosition =
    {
        { 1 }
    };
}
