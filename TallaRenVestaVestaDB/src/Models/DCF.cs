/*
 * Builds the default model of a keyboard with four sections and prints the section labels to a
 * PDF. The constructor fills the collections inherited from Keyboard, and every item it creates
 * points back to this instance. PrintKeyboard reads only the Sections of whatever keyboard it
 * receives. It draws one row of four boxes on an A4 landscape page, saves the PDF beside the
 * application and opens it. The static grids place section addresses and public LED types in
 * layout cells.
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

public sealed class DCF : Keyboard
{
    /// <summary>
    /// Leds stays empty. Keys gets 21 entries: one panel-control key with no address, then Start,
    /// Reset, SoundSilence, AbortAlarm and Output for each section address from 1 to 4. Sections
    /// gets four entries and PublicLeds gets ten.
    /// </summary>
    internal DCF()
    {
        Leds = [];

        Keys =
        [
            new Key()
            {
                Type = EKeyType.PanelControl, Keyboard = this
            }
        ];

        Sections = [];

        // Addresses 1 to 4 let PrintKeyboard find one section per drawn box by column + 1. Keys
        // share their section's address, so only Type tells them apart.
        Enumerable.Range(1, 4).ForEach(num =>
        {
            Sections.Add(new Section() { Address = num, Keyboard = this });

            Keys.AddRange(new List<Key>()
            {
                new()
                {
                    Address = num,
                    Type = EKeyType.Start,
                    Keyboard = this
                },
                new()
                {
                    Address = num,
                    Type = EKeyType.Reset,
                    Keyboard = this
                },
                new()
                {
                    Address = num,
                    Type = EKeyType.SoundSilence,
                    Keyboard = this
                },
                new()
                {
                    Address = num,
                    Type = EKeyType.AbortAlarm,
                    Keyboard = this
                },
                new()
                {
                    Address = num,
                    Type = EKeyType.Output,
                    Keyboard = this
                }
            });
        });

        // Six LEDs carry FailType WIKFire and two set Use = true. ControlVoltage and Temperature
        // set neither, so they keep the property defaults.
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
            },
            new PublicLed()
            {
                Type = ELedType.Power,
                Keyboard = this,
                FailType = EFailType.WIKFire
            }
        ];

        FontSize = 10;
    }

    /// <summary>
    /// The keyboard must hold sections with addresses 1 to 4, or First throws
    /// InvalidOperationException. isBlack swaps to white outlines and text on black-filled boxes.
    /// Each call overwrites DCF.pdf in the base directory.
    /// </summary>
    public static void PrintKeyboard(Keyboard keyboard, bool isBlack)
    {
        var path = Path.Combine(AppContext.BaseDirectory, $"DCF.pdf");

        using (var documentProcessor = new PdfDocumentProcessor())
        {
            documentProcessor.CreateEmptyDocument();

            using (var graphics = documentProcessor.CreateGraphics())
            {
                PdfPage page = documentProcessor.AddNewPage(PdfPaperSize.A4Rotated);

                // Each box is 90.88 by 28.4 with its top at 78.4 and its left edge at 50 + column
                // * 90.88. Column 3 starts at 322.64, so the row ends at 413.52.
                Enumerable.Range(0, 4).ForEach(column =>
                {
                    using (var pen = new Pen(isBlack ? Color.White : Color.Black, 1))
                    {
                        if (isBlack)
                        {
                            graphics.FillRectangle(new SolidBrush(Color.Black),
                                new RectangleF(50 + column * 90.88f, 78.4f, 90.88f, 28.4f));
                        }

                        graphics.DrawRectangle(pen, new RectangleF(50 + column * 90.88f, 78.4f, 90.88f, 28.4f));

                        var section = keyboard.Sections.First(item => item.Address == column + 1);

                        using (var drawBrush = new SolidBrush(Color.FromArgb(255, isBlack ? Color.White : Color.Black)))
                        using (var drawFont = new Font("Segoe UI", (float)section.FontSize, FontStyle.Regular))
                        {
                            var textDrawAreaLines = new List<string>();

                            if (!string.IsNullOrEmpty(section.Description))
                            {
                                var fullTextSize =
                                    graphics.MeasureString(section.Description, drawFont,
                                        PdfStringFormat.GenericDefault, 72, 72);

                                // Text that is too wide is cut into equal-length pieces, one per
                                // box width it spans. Example: a 30-character description
                                // measuring 200 spans ceil(200 / 90.88) = 3 widths, so Split gets
                                // ceil(30 / 3) = 10.
                                if (fullTextSize.Width > 90.88f)
                                {
                                    var lines = Split(section.Description,
                                        Convert.ToInt32(Math.Ceiling(section.Description.Length /
                                                                     Math.Ceiling(fullTextSize.Width / 90.88f))));

                                    textDrawAreaLines.Add(string.Join("\n", lines));
                                }
                                else
                                {
                                    textDrawAreaLines.Add(section.Description);
                                }
                            }

                            // The joined block is measured again so that multi-line text is
                            // centred vertically. An empty description joins to an empty string,
                            // so the box shows no text.
                            var textSize = graphics.MeasureString(string.Join("\n", textDrawAreaLines),
                                drawFont,
                                PdfStringFormat.GenericDefault, 72, 72);

                            // Vertical orientation centres the text horizontally. Any other
                            // orientation keeps it at the left edge. The text is centred
                            // vertically in both cases.
                            var textDrawPointF = new PointF(
                                50 + column * 90.88f +
                                (section.Orientation == EOrientation.Vertical
                                    ? (90.88f - textSize.Width) / 2
                                    : 0),
                                78.4f + (28.4f - textSize.Height) / 2
                            );

                            graphics.DrawString(string.Join("\n", textDrawAreaLines), drawFont, drawBrush,
                                textDrawPointF);
                        }
                    }
                });

                // Nothing reaches the page until the graphics are added here, at the same 72 DPI
                // used for measuring.
                graphics.AddToPageForeground(page, 72, 72);
            }

            documentProcessor.SaveDocument(path);
        }

        // UseShellExecute opens the saved file with the application the system associates with it,
        // instead of trying to run it.
        Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
    }

    /// <summary>
    /// One row of four cells that holds the section addresses from left to right, in the order
    /// PrintKeyboard draws them.
    /// </summary>
    internal static readonly int[,] SectionsPosition =
    {
        { 1, 2, 3, 4 }
    };

    /// <summary>
    /// One row of nine public LED types. The nullable element type allows empty cells, though this
    /// row has none.
    /// </summary>
    internal static readonly ELedType?[,] PublicLedsPosition =
    {
        {
            ELedType.Fire, ELedType.Failure, ELedType.Temperature, ELedType.OnControl, ELedType.ControlValve,
            ELedType.ControlReserve, ELedType.OnAutomatics, ELedType.FailureAutomatics, ELedType.ControlVoltage
        }
    };
}
