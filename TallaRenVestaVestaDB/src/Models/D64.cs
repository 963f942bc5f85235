/*
 * Defines a 64-LED keyboard model and prints its labels to a PDF. The constructor fills the
 * inherited Leds, Keys and PublicLeds collections, linking each item back to this keyboard.
 * PrintKeyboard walks the same 16-row, 4-column layout as LedsPosition and draws one labelled cell
 * per LED address. It then saves the file in the application directory and opens it through the
 * shell.
 */
using System.Diagnostics;
using System.Drawing;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;
using DevExpress.Pdf;

namespace TallaRen.Vesta.Vesta.DB.Models;

public sealed class D64 : Keyboard
{
    /// <summary>
    /// Row r, column c holds address c * 16 + r + 1, the same formula PrintKeyboard uses; row 2,
    /// column 3 gives 51.
    /// </summary>
    internal static readonly int[,] LedsPosition =
    {
        { 1, 17, 33, 49 },
        { 2, 18, 34, 50 },
        { 3, 19, 35, 51 },
        { 4, 20, 36, 52 },
        { 5, 21, 37, 53 },
        { 6, 22, 38, 54 },
        { 7, 23, 39, 55 },
        { 8, 24, 40, 56 },
        { 9, 25, 41, 57 },
        { 10, 26, 42, 58 },
        { 11, 27, 43, 59 },
        { 12, 28, 44, 60 },
        { 13, 29, 45, 61 },
        { 14, 30, 46, 62 },
        { 15, 31, 47, 63 },
        { 16, 32, 48, 64 }
    };

    /// <summary>
    /// Null cells are empty slots in the 3 by 3 layout; ТревожнаяКнопка and Маска from the
    /// constructor's list have no cell here.
    /// </summary>
    internal static readonly ELedType?[,] PublicLedsPosition =
    {
        { ELedType.ЗащитаДвери, ELedType.ДатчикДвери, ELedType.Дверь },
        { null, ELedType.ОтсутствиеНаСвязи, ELedType.Сирена },
        { null, ELedType.ТревожнаяКлавиша, ELedType.ДатчикВзлома }
    };

    internal D64()
    {
        Leds = [];
        Keys =
        [
            new Key { Type = EKeyType.Тревожная, Keyboard = this },
            new Key { Type = EKeyType.Панель, Keyboard = this }
        ];
        // Addresses run from 1 to 64 so that each one matches a LedsPosition entry and the lookup
        // in PrintKeyboard.
        Enumerable.Range(1, 64).ForEach(num =>
        {
            Leds.Add(new Led { Address = num, Keyboard = this });
        });
        // Five of the nine start with FailType Мигает, and two, Дверь and Сирена, start with Use
        // set.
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
        FontSize = 8;
    }

    /// <summary>
    /// Accepts any Keyboard, but First throws if it has no LED for some address from 1 to 64; each
    /// call overwrites the same file.
    /// </summary>
    public static void PrintKeyboard(Keyboard keyboard, bool isBlack)
    {
        string filePath = Path.Combine(AppContext.BaseDirectory, nameof(D64) + ".pdf");

        using (var documentProcessor = new PdfDocumentProcessor())
        {
            documentProcessor.CreateEmptyDocument();

            using (var graphics = documentProcessor.CreateGraphics())
            {
                PdfPage page = documentProcessor.AddNewPage(PdfPaperSize.A4Rotated);
                // Cells are 124.96 by 24.14 from an offset of 50, so the grid spans 499.84 by
                // 386.24; columns are the outer loop, so addresses fill each column top to bottom.
                Enumerable.Range(0, 4).ForEach(column =>
                {
                    Enumerable.Range(0, 16).ForEach(row =>
                    {
                        using (var pen = new Pen(isBlack ? Color.White : Color.Black, 1f))
                        {
                            // The fill comes before the border so the white border stays visible
                            // on top.
                            if (isBlack)
                                graphics.FillRectangle(new SolidBrush(Color.Black),
                                    new RectangleF(50 + column * 124.96f, 50 + row * 24.14f, 124.96f, 24.14f));
                            
                            graphics.DrawRectangle(pen,
                                new RectangleF(50 + column * 124.96f, 50 + row * 24.14f, 124.96f,
                                    24.14f));
                            int address = column * 16 + row + 1;
                            Led led = keyboard.Leds.First(item => item.Address == address);
                            using var brush = new SolidBrush(Color.FromArgb(255, isBlack ? Color.White : Color.Black));
                            using var font = new Font("Segoe UI", (float)led.FontSize);
                            var lines = new List<string>();

                            if (!string.IsNullOrEmpty(led.Description))
                            {
                                var ledSize = graphics.MeasureString(led.Description, font, PdfStringFormat.GenericDefault,
                                    72, 72);
                                // Сколько строк нужно
                                if (ledSize.Width > 124.96f)
                                {
                                    // Split gets the text length divided by the number of cell
                                    // widths needed: a 30-character label measuring 300 wide needs
                                    // ceil(2.4) = 3 widths, so the value is 10.
                                    var wrappedLines = Split(led.Description,
                                        Convert.ToInt32(Math.Ceiling(led.Description.Length /
                                                                     Math.Ceiling(ledSize.Width /
                                                                                  124.96f))));
                                    lines.Add(string.Join("\n", wrappedLines));
                                }
                                else
                                {
                                    lines.Add(led.Description);
                                }
                            }

                            var size = graphics.MeasureString(string.Join("\n", lines), font,
                                PdfStringFormat.GenericDefault,
                                72, 72);
                            // Text is centred horizontally only for Горизонт and otherwise starts
                            // at the cell's left edge; vertically it is always centred, so 12-high
                            // text starts (24.14 - 12) / 2 = 6.07 below the cell top.
                            var point = new PointF(50 + column * 124.96f + (led.Orientation == EOrientation.Горизонт
                                    ? (124.96f - size.Width) / 2
                                    : 0),
                                50 + row * 24.14f + (24.14f - size.Height) / 2);
                            graphics.DrawString(string.Join("\n", lines), font, brush,
                                point);
                        }
                    });
                });
                graphics.AddToPageForeground(page, 72, 72);
            }
            documentProcessor.SaveDocument(filePath);
        }
        // This runs after the processor is disposed, so the saved file is complete before the
        // shell opens it.
        Process.Start(new ProcessStartInfo(filePath) { UseShellExecute = true });
    }
}
