/*
 * Holds a screen point as two ints, passed by value to MonitorFromPoint.
 */
namespace System.Windows.Forms
{
  public struct POINTSTRUCT
  {
      public int x;
      public int y;
      public POINTSTRUCT(int x, int y)
      {
          this.x = x;
          this.y = y;
      }
  }
}
