// A stand-in for the runtime library Microsoft.SmallBasic.Library, which no registry serves: only the
// members that src/_SmallBasicProgram.cs calls. Its graphics window draws nothing and records the shapes
// in Shapes.All; its text window is the console.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;
        private readonly Dictionary<string, Primitive> items;

        private Primitive(string text, Dictionary<string, Primitive> items)
        {
            this.text = text;
            this.items = items;
        }

        private double Number => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : 0;

        public static implicit operator Primitive(string text) => new Primitive(text, null);

        public static implicit operator Primitive(double number) => number.ToString(CultureInfo.InvariantCulture);

        public static Primitive operator +(Primitive left, Primitive right) => left.Number + right.Number;

        public static Primitive operator *(Primitive left, Primitive right) => left.Number * right.Number;

        public static Primitive operator <=(Primitive left, Primitive right) => left.Number <= right.Number ? "True" : "False";

        public static Primitive operator >=(Primitive left, Primitive right) => left.Number >= right.Number ? "True" : "False";

        public static bool ConvertToBoolean(Primitive primitive) => primitive.text == "True";

        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var items = new Dictionary<string, Primitive>(array.items ?? new Dictionary<string, Primitive>());
            items[index.ToString()] = value;
            return new Primitive(null, items);
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            return array.items != null && array.items.TryGetValue(index.ToString(), out var value) ? value : "";
        }

        public override string ToString() => text ?? "";
    }

    public static class GraphicsWindow
    {
        public static Primitive BrushColor { get; set; }

        public static Primitive GetRandomColor() => "#" + Random.Shared.Next(0x1000000).ToString("X6");
    }

    internal sealed class Shape
    {
        public Primitive Name, Color, Width, Height, Left, Top;
    }

    public static class Shapes
    {
        // Every shape added, in order, where a test can read it.
        internal static readonly List<Shape> All = new List<Shape>();

        public static Primitive AddRectangle(Primitive width, Primitive height)
        {
            var shape = new Shape { Name = "Rectangle" + (All.Count + 1), Color = GraphicsWindow.BrushColor, Width = width, Height = height };
            All.Add(shape);
            return shape.Name;
        }

        public static void Move(Primitive shapeName, Primitive x, Primitive y)
        {
            var shape = All.Find(s => s.Name.ToString() == shapeName.ToString());
            shape.Left = x;
            shape.Top = y;
        }
    }

    public static class TextWindow
    {
        private static bool written;

        public static void WriteLine(Primitive data)
        {
            Console.WriteLine(data);
            written = true;
        }

        public static void PauseIfVisible()
        {
            if (!written)
            {
                return;
            }

            // Console.In, not Console.ReadKey, so that input set with Console.SetIn is read; a terminal hands it on at Enter.
            Console.WriteLine("Press any key to continue...");
            Console.In.Read();
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    // The stand-in has no window to open or to wait on.
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram()
        {
        }
    }
}
