using System.Drawing;
using System.Windows.Forms;

namespace Mouse_Trapper
{
    class CurrentScreen
    {
        /// <summary>
        /// The index, in the screens handed in, of the screen whose bounds hold the point.
        /// </summary>
        public int CurrentScreenOfPointer(Point Pointer, Screen[] Screens)
        {
            for (int i = 0; i < Screens.Length; i++)
            {
                if (Screens[i].Bounds.Contains(Pointer))
                {
                    return i;
                }
            }
            return 0;
        }
    }
}
