/*
 * Defines a 32-cell keyboard model in which each cell pairs a key with a LED, and prints the cell
 * labels to a PDF. The constructor fills the inherited Leds, Keys, Sections and PublicLeds
 * collections, linking each item back to this keyboard. PrintKeyboard walks an 8-row, 4-column
 * layout matching LedsPosition and KeysPosition. For each address it looks up both the LED and the
 * key, and writes the key's text above the LED's text in one cell. It then saves the PDF in the
 * application directory and opens it through the shell.
 */
using System.Diagnostics;
using System.Drawing;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;
using DevExpress.Pdf;

namespace TallaRen.Vesta.Vesta.DB.Models;

public sealed class DC3232 : Keyboard
{
    /// <summary>
    /// Row r, column c holds address c * 8 + r + 1, the formula PrintKeyboard uses; row 5, column 2
    /// gives 22.
    /// </summary>
    internal static readonly int[,] LedsPosition =
    {
        { 1, 9, 17, 25 },
        { 2, 10, 18, 26 },
        { 3, 11, 19, 27 },
        { 4, 12, 20, 28 },
        { 5, 13, 21, 29 },
        { 6, 14, 22, 30 },
        { 7, 15, 23, 31 },
        { 8, 16, 24, 32 }
    };

    /// <summary>
    /// Uses the same layout as LedsPosition, so a key and a LED with the same address share one
    /// cell.
    /// </summary>
    internal static readonly int[,] KeysPosition =
    {
        { 1, 9, 17, 25 },
        { 2, 10, 18, 26 },
        { 3, 11, 19, 27 },
        { 4, 12, 20, 28 },
        { 5, 13, 21, 29 },
        { 6, 14, 22, 30 },
        { 7, 15, 23, 31 },
        { 8, 16, 24, 32 }
    };

    /// <summary>
    /// Null cells are empty slots; ТревожнаяКнопка and Маска from the constructor's list have no
    /// cell in this grid.
    /// </summary>
    internal static readonly ELedType?[,] PublicLedsPosition =
    {
        { ELedType.ЗащитаДвери, ELedType.ДатчикДвери, ELedType.Дверь },
        { null, ELedType.ОтсутствиеНаСвязи, ELedType.Сирена },
        { null, ELedType.ТревожнаяКлавиша, ELedType.ДатчикВзлома }
    };

    public DC3232()
    {
        Leds = [];
        Keys =
        [
            new Key { Type = EKeyType.Тревожная, Keyboard = this },
            new Key { Type = EKeyType.Панель, Keyboard = this }
        ];
        Sections = [];
        Enumerable.Range(1, 32).ForEach(num =>
        {
            Leds.Add(new Led { Address = num, Keyboard = this });
        });
        // These 32 keys set no Type, so they keep the enum default, which is what PrintKeyboard
        // filters on; the two typed keys above have no address.
        Enumerable.Range(1, 32).ForEach(num =>
        {
            Keys.Add(new Key { Address = num, Keyboard = this });
        });
        // Five of the nine public LEDs start with FailType Мигает, and Дверь and Сирена start with
        // Use set.
        PublicLeds =
        [
            new PublicLed { Type = ELedType.ЗащитаДвери, Keyboard = this, FailType = EFailType.Мигает },
            new PublicLed { Type = ELedType.ОтсутствиеНаСвязи, Keyboard = this, FailType = EFailType.Мигает },
            new PublicLed { Type = ELedType.ТревожнаяКнопка, Keyboard = this, FailType = EFailType.Мигает },
            new PublicLed { Type = ELedType.Маска, Keyboard = this, FailType = EFailType.Мигает },
            new PublicLed { Type = ELedType.ТревожнаяКлавиша, Keyboard = this, FailType = EFailType.Мигает },
            new PublicLed { Type = ELedType.Дверь, Keyboard = this, Use = true },
            new PublicLed { Type = ELedType.Сирена, Keyboard = this, Use = true },
            new PublicLed { Type = ELedType.ДатчикВзлома, Keyboard = this },
            new PublicLed { Type = ELedType.ДатчикДвери, Keyboard = this }
        ];
        FontSize = 10;
    }

    /// <summary>
    /// Accepts any Keyboard, but First throws if an address from 1 to 32 has no LED or no
    /// default-typed key; each call overwrites the same file.
    /// </summary>
    public static void PrintKeyboard(Keyboard keyboard, bool isBlack)
    {
        string filePath = Path.Combine(AppContext.BaseDirectory, nameof(DC3232) + ".pdf");

        using (var documentProcessor = new PdfDocumentProcessor())
        {
            documentProcessor.CreateEmptyDocument();

            using (var graphics = documentProcessor.CreateGraphics())
            {
                PdfPage page = documentProcessor.AddNewPage(PdfPaperSize.A4Rotated);
                // Cells are 105.08 by 48.28 from an offset of 50, so the grid spans 420.32 by
                // 386.24; each cell is twice the height of a D64 cell, which leaves room for two
                // labels.
                Enumerable.Range(0, 4).ForEach(column =>
                {
                    Enumerable.Range(0, 8).ForEach(row =>
                    {
                        using (var pen = new Pen(isBlack ? Color.White : Color.Black, 1f))
                        {
                            if (isBlack)
                                graphics.FillRectangle(new SolidBrush(Color.Black),
                                    new RectangleF(50 + column * 105.08f, 50 + row * 48.28f, 105.08f, 48.28f));
                            
                            graphics.DrawRectangle(pen,
                                new RectangleF(50 + column * 105.08f, 50 + row * 48.28f, 105.08f,
                                    48.28f));
                            int address = column * 8 + row + 1;
                            Led led = keyboard.Leds.First(item => item.Address == address);
                            // The Type filter keeps the match on the addressed keys the
                            // constructor creates without a Type.
                            Key key = keyboard.Keys.First(item => item.Address == address && item.Type == default(EKeyType));
                            using var brush = new SolidBrush(Color.FromArgb(255, isBlack ? Color.White : Color.Black));
                            // Both labels take their size from the LED's FontSize, not the key's.
                            using var font = new Font("Segoe UI", (float)led.FontSize);
                            var lines = new List<string>();
                            // The key text goes into lines first, so after joining it sits above
                            // the LED text.
                            if (!string.IsNullOrEmpty(key.Description))
                            {
                                var descSize = graphics.MeasureString(key.Description, font, PdfStringFormat.GenericDefault,
                                    72, 72);
                                // Сколько строк нужно
                                if (descSize.Width > 105.08f)
                                {
                                    // Split gets the text length divided by the number of
                                    // 105.08-wide cells the text needs: 40 characters measuring
                                    // 250 wide need ceil(2.38) = 3, so the value is ceil(13.3) =
                                    // 14.
                                    var wrappedLines = Split(key.Description,
                                        Convert.ToInt32(Math.Ceiling(key.Description.Length /
                                                                     Math.Ceiling(descSize.Width /
                                                                                  105.08f))));
                                    lines.Add(string.Join("\n", wrappedLines));
                                }
                                else
                                {
                                    lines.Add(key.Description);
                                }
                            }

                            if (!string.IsNullOrEmpty(led.Description))
                            {
                                var ledSize = graphics.MeasureString(led.Description, font, PdfStringFormat.GenericDefault,
                                    72, 72);
                                // Сколько строк нужно
                                if (ledSize.Width > 105.08f)
                                {
                                    var wrappedLines = Split(led.Description,
                                        Convert.ToInt32(Math.Ceiling(led.Description.Length /
                                                                     Math.Ceiling(ledSize.Width /
                                                                                  105.08f))));
                                    lines.Add(string.Join("\n", wrappedLines));
                                }
                                else
                                {
                                    lines.Add(led.Description);
                                }
                            }

                            // The combined block is measured again so that centring uses the
                            // height of both labels together.
                            var size = graphics.MeasureString(string.Join("\n", lines), font,
                                PdfStringFormat.GenericDefault,
                                72, 72);
                            // Horizontal centring depends only on the LED's orientation, even when
                            // a key label is present; vertical centring always uses the full block
                            // height.
                            var point = new PointF(50 + column * 105.08f + (led.Orientation == EOrientation.Горизонт
                                    ? (105.08f - size.Width) / 2
                                    : 0),
                                50 + row * 48.28f + (48.28f - size.Height) / 2);
                            graphics.DrawString(string.Join("\n", lines), font, brush,
                                point);
                        }
                    });
                });
                graphics.AddToPageForeground(page, 72, 72);
            }
            documentProcessor.SaveDocument(filePath);
        }
        // Opening waits until the processor is disposed, so the file is fully written before the
        // shell opens it.
        Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
    }
}
