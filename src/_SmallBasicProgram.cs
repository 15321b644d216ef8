/// <summary>
/// Draws an 8 by 8 grid of randomly colored rectangles in the Small Basic graphics window, records
/// each rectangle's position in one flat array, then prints that array to the text window. All
/// state sits in static fields, and _Main fills the array in the nested drawing loops before the
/// last loop reads it back.
/// </summary>
internal sealed class _SmallBasicProgram
{
    private static Microsoft.SmallBasic.Library.Primitive rangees;
    private static Microsoft.SmallBasic.Library.Primitive colonnes;
    private static Microsoft.SmallBasic.Library.Primitive haut;
    private static Microsoft.SmallBasic.Library.Primitive @long;
    /// <summary>
    /// idx_1 walks the odd slots of boxes and idx_2 the even ones, so x and y of one rectangle sit
    /// in adjacent entries.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive idx_1;
    private static Microsoft.SmallBasic.Library.Primitive idx_2;
    private static Microsoft.SmallBasic.Library.Primitive r;
    private static Microsoft.SmallBasic.Library.Primitive c;
    private static Microsoft.SmallBasic.Library.Primitive boxe;
    private static Microsoft.SmallBasic.Library.Primitive boxes;
    private static Microsoft.SmallBasic.Library.Primitive i;

    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        rangees = (Microsoft.SmallBasic.Library.Primitive)8;
        colonnes = (Microsoft.SmallBasic.Library.Primitive)8;
        haut = (Microsoft.SmallBasic.Library.Primitive)40;
        @long = (Microsoft.SmallBasic.Library.Primitive)100;
        idx_1 = (Microsoft.SmallBasic.Library.Primitive)1;
        idx_2 = (Microsoft.SmallBasic.Library.Primitive)2;
        r = (Microsoft.SmallBasic.Library.Primitive)1;
        while (true)
        {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((r <= rangees)))
            {
                break;
            }
            
            c = (Microsoft.SmallBasic.Library.Primitive)1;
            while (true)
            {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((c <= colonnes)))
                {
                    break;
                }
                
                // The brush is set before each AddRectangle, so every rectangle gets its own
                // random color.
                Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = Microsoft.SmallBasic.Library.GraphicsWindow.GetRandomColor();
                boxe = Microsoft.SmallBasic.Library.Shapes.AddRectangle(@long, haut);
                Microsoft.SmallBasic.Library.Shapes.Move(boxe, c * @long, r * haut);
                // Example: the second rectangle (r=1, c=2) stores x=200 at index 3 and y=40 at
                // index 4.
                boxes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(c * @long, boxes, idx_1);
                boxes = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(r * haut, boxes, idx_2);
                idx_1 += (Microsoft.SmallBasic.Library.Primitive)2;
                idx_2 += (Microsoft.SmallBasic.Library.Primitive)2;
                c += (Microsoft.SmallBasic.Library.Primitive)1;
            }
            
            r += (Microsoft.SmallBasic.Library.Primitive)1;
        }
        
        i = (Microsoft.SmallBasic.Library.Primitive)1;
        while (true)
        {
            // 128 is two entries for each of the 64 rectangles; this bound is fixed and does not
            // follow rangees or colonnes.
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)128)))
            {
                break;
            }
            
            Microsoft.SmallBasic.Library.TextWindow.WriteLine(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(boxes, i));
            i += (Microsoft.SmallBasic.Library.Primitive)1;
        }
        
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
}
