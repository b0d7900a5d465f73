// Stand-in for O2S.Components.PDFRender4NET.PDFFile (a commercial PDF renderer): opens a PDF from a
// stream and renders pages to bitmaps through PDFium (libpdfium.so of the NuGet package
// bblanchon.PDFium.Linux, copied beside the program). Only the members the program calls.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        const string Lib = "pdfium";
        const int FPDF_ANNOT = 0x01, FPDF_GRAYSCALE = 0x08;
        [DllImport(Lib)] static extern void FPDF_InitLibrary();
        [DllImport(Lib)] static extern IntPtr FPDF_LoadMemDocument(IntPtr data, int size, string password);
        [DllImport(Lib)] static extern int FPDF_GetPageCount(IntPtr doc);
        [DllImport(Lib)] static extern IntPtr FPDF_LoadPage(IntPtr doc, int index);
        [DllImport(Lib)] static extern double FPDF_GetPageWidth(IntPtr page);
        [DllImport(Lib)] static extern double FPDF_GetPageHeight(IntPtr page);
        [DllImport(Lib)] static extern void FPDF_ClosePage(IntPtr page);
        [DllImport(Lib)] static extern void FPDF_CloseDocument(IntPtr doc);
        [DllImport(Lib)] static extern IntPtr FPDFBitmap_Create(int width, int height, int alpha);
        [DllImport(Lib)] static extern int FPDFBitmap_FillRect(IntPtr bitmap, int left, int top, int width, int height, UIntPtr color);
        [DllImport(Lib)] static extern void FPDF_RenderPageBitmap(IntPtr bitmap, IntPtr page, int x, int y, int w, int h, int rotate, int flags);
        [DllImport(Lib)] static extern IntPtr FPDFBitmap_GetBuffer(IntPtr bitmap);
        [DllImport(Lib)] static extern int FPDFBitmap_GetStride(IntPtr bitmap);
        [DllImport(Lib)] static extern void FPDFBitmap_Destroy(IntPtr bitmap);

        static readonly object sync = new object();
        static bool inited;
        IntPtr doc, data;   // PDFium reads the document from this buffer until it is closed

        PDFFile() { }

        /// <summary>Reads the whole stream into unmanaged memory and opens it; null when it is no PDF.</summary>
        public static PDFFile Open(Stream stream)
        {
            byte[] bytes;
            using (var ms = new MemoryStream()) { stream.CopyTo(ms); bytes = ms.ToArray(); }
            lock (sync)
            {
                if (!inited) { FPDF_InitLibrary(); inited = true; }
                var f = new PDFFile { data = Marshal.AllocHGlobal(bytes.Length) };
                Marshal.Copy(bytes, 0, f.data, bytes.Length);
                f.doc = FPDF_LoadMemDocument(f.data, bytes.Length, null);
                if (f.doc == IntPtr.Zero) { f.Dispose(); return null; }
                return f;
            }
        }

        public int PageCount { get { lock (sync) return doc == IntPtr.Zero ? 0 : FPDF_GetPageCount(doc); } }

        /// <summary>The page at the given resolution (dots per inch), white background.</summary>
        public Bitmap GetPageImage(int pageIndex, float dpi) { return Render(pageIndex, dpi, FPDF_ANNOT); }

        /// <summary>The page in shades of grey.</summary>
        public Bitmap GetBWPageImage(int pageIndex, float dpi) { return Render(pageIndex, dpi, FPDF_ANNOT | FPDF_GRAYSCALE); }

        Bitmap Render(int pageIndex, float dpi, int flags)
        {
            lock (sync)
            {
                if (doc == IntPtr.Zero) throw new ObjectDisposedException("PDFFile");
                IntPtr page = FPDF_LoadPage(doc, pageIndex);
                if (page == IntPtr.Zero) throw new ArgumentOutOfRangeException("pageIndex");
                int w = Math.Max(1, (int)(FPDF_GetPageWidth(page) * dpi / 72));
                int h = Math.Max(1, (int)(FPDF_GetPageHeight(page) * dpi / 72));
                IntPtr bmp = FPDFBitmap_Create(w, h, 0);
                try
                {
                    FPDFBitmap_FillRect(bmp, 0, 0, w, h, new UIntPtr(0xFFFFFFFF));
                    FPDF_RenderPageBitmap(bmp, page, 0, 0, w, h, 0, flags);
                    int stride = FPDFBitmap_GetStride(bmp);
                    var buf = new byte[stride * h];
                    Marshal.Copy(FPDFBitmap_GetBuffer(bmp), buf, 0, buf.Length);
                    var image = new Bitmap(w, h, PixelFormat.Format32bppRgb);   // PDFium's BGRx is GDI+'s 32bppRgb
                    BitmapData bd = image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
                    for (int y = 0; y < h; y++)
                        Marshal.Copy(buf, y * stride, bd.Scan0 + y * bd.Stride, Math.Min(stride, bd.Stride));
                    image.UnlockBits(bd);
                    return image;
                }
                finally { FPDFBitmap_Destroy(bmp); FPDF_ClosePage(page); }
            }
        }

        public void Dispose()
        {
            lock (sync)
            {
                if (doc != IntPtr.Zero) { FPDF_CloseDocument(doc); doc = IntPtr.Zero; }
                if (data != IntPtr.Zero) { Marshal.FreeHGlobal(data); data = IntPtr.Zero; }
            }
        }
    }
}
