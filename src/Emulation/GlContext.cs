/*
 * Gives a 3D core an off-screen OpenGL context and lets the host copy each finished picture into
 * an int array. Create builds a hidden 1x1 window, its device context and a WGL context, makes it
 * current and loads the framebuffer entry points through ProcAddress, which the core also uses for
 * its own lookups. Attach then allocates the framebuffer at the size the core needs, Read copies
 * it out after each frame, and Dispose frees the GL objects before the context, the DC and the
 * window. All of it runs on the thread that called Create, where the context is current.
 */
using System.Runtime.InteropServices;

namespace JPEmuRenamer.Emulation;

/// <summary>
/// 3D で描くコア（N64・3DS）のための OpenGL。隠しウィンドウに WGL のコンテキストを作り、
/// フレームバッファーオブジェクトへ描かせて、1枚ずつ読み戻す。
/// 作れないとき（Windows 以外、ドライバーが古いなど）は Create が null を返す。
/// 作ったスレッド（コアのスレッド）でだけ使う。
/// </summary>
sealed unsafe class GlContext : IDisposable
{
    const uint GL_FRAMEBUFFER = 0x8D40, GL_RENDERBUFFER = 0x8D41, GL_RGBA8 = 0x8058, GL_DEPTH24_STENCIL8 = 0x88F0,
        GL_DEPTH_COMPONENT24 = 0x81A6, GL_COLOR_ATTACHMENT0 = 0x8CE0, GL_DEPTH_ATTACHMENT = 0x8D00, GL_DEPTH_STENCIL_ATTACHMENT = 0x821A, GL_FRAMEBUFFER_COMPLETE = 0x8CD5,
        GL_PACK_ALIGNMENT = 0x0D05, GL_BGRA = 0x80E1, GL_UNSIGNED_BYTE = 0x1401;

    /// <summary>
    /// Win32 and WGL handles owned by this object and released in Dispose; opengl32 is the module
    /// searched for GL 1.1 exports.
    /// </summary>
    readonly nint hwnd, hdc, hglrc, opengl32;
    /// <summary>
    /// GL object names, 0 until Attach; Dispose deletes only nonzero ones, which also keeps it from
    /// calling entry points that a failed Load never found.
    /// </summary>
    uint fbo, color, depth;

    delegate* unmanaged<int, uint*, void> glGenFramebuffers, glGenRenderbuffers, glDeleteFramebuffers, glDeleteRenderbuffers;
    delegate* unmanaged<uint, uint, void> glBindFramebuffer, glBindRenderbuffer, glPixelStorei;
    delegate* unmanaged<uint, uint, int, int, void> glRenderbufferStorage;
    delegate* unmanaged<uint, uint, uint, uint, void> glFramebufferRenderbuffer;
    delegate* unmanaged<uint, uint> glCheckFramebufferStatus;
    delegate* unmanaged<int, int, int, int, uint, uint, void*, void> glReadPixels;

    GlContext(nint hwnd, nint hdc, nint hglrc, nint opengl32)
    {
        this.hwnd = hwnd; this.hdc = hdc; this.hglrc = hglrc; this.opengl32 = opengl32;
    }

    /// <summary>
    /// A context for retro_hw_context_type 1 (OpenGL, compatibility) or 3 (OpenGL core profile
    /// at the version asked); other kinds are not offered.
    /// </summary>
    public static GlContext? Create(uint contextType, uint major, uint minor)
    {
        // A non-Windows system returns here before any native library is loaded.
        if (!OperatingSystem.IsWindows() || contextType is not (1 or 3)) return null;
        // Declared outside the try so the catch can release whatever was created before a failure.
        nint hwnd = 0, hdc = 0, rc = 0;
        try
        {
            var gl = NativeLibrary.Load("opengl32.dll");
            // The popup style has no visible flag, so the window exists only to supply a device
            // context with a pixel format.
            hwnd = CreateWindowExW(0, "STATIC", "", 0x80000000 /* WS_POPUP */, 0, 0, 1, 1, 0, 0, 0, 0);
            hdc = hwnd == 0 ? 0 : GetDC(hwnd);
            if (hdc == 0) throw new InvalidOperationException();

            // PIXELFORMATDESCRIPTOR: size, version, flags, RGBA, 32-bit colour, 8 alpha, 24 depth, 8 stencil.
            var pfd = stackalloc byte[40];
            // Clearing makes every descriptor field not set below zero, whatever the stack held.
            new Span<byte>(pfd, 40).Clear();
            *(ushort*)pfd = 40;
            *(ushort*)(pfd + 2) = 1;
            *(uint*)(pfd + 4) = 0x4 | 0x20 | 0x1; // DRAW_TO_WINDOW | SUPPORT_OPENGL | DOUBLEBUFFER
            pfd[9] = 32; pfd[16] = 8; pfd[23] = 24; pfd[24] = 8;
            int format = ChoosePixelFormat(hdc, pfd);
            if (format == 0 || !SetPixelFormat(hdc, format, pfd)) throw new InvalidOperationException();

            // A plain context is created and made current first because wglGetProcAddress answers
            // only while some context is current.
            rc = wglCreateContext(hdc);
            if (rc == 0 || !wglMakeCurrent(hdc, rc)) throw new InvalidOperationException();
            if (contextType == 3)
            {
                // The core profile needs wglCreateContextAttribsARB, found through the first context.
                var create = (delegate* unmanaged<nint, nint, int*, nint>)wglGetProcAddress("wglCreateContextAttribsARB");
                if (create == null) throw new InvalidOperationException();
                // Attribute/value pairs closed by a single 0, carrying the requested major and
                // minor version.
                int* attribs = stackalloc int[] { 0x2091, (int)major, 0x2092, (int)minor, 0x9126, 1, 0 };
                var core = create(hdc, 0, attribs);
                // The first context is unbound and deleted once the core call returns; if that
                // call gave 0, rc becomes 0, the throw below fires and the catch has no context
                // left to delete.
                wglMakeCurrent(0, 0);
                wglDeleteContext(rc);
                rc = core;
                if (rc == 0 || !wglMakeCurrent(hdc, rc)) throw new InvalidOperationException();
            }
            var c = new GlContext(hwnd, hdc, rc, gl);
            // The new context is current here, as Load needs; if any entry point is missing, Fail
            // disposes everything and Create returns null.
            return c.Load() ? c : Fail(c);
        }
        catch
        {
            if (rc != 0) { wglMakeCurrent(0, 0); wglDeleteContext(rc); }
            if (hdc != 0) ReleaseDC(hwnd, hdc);
            if (hwnd != 0) DestroyWindow(hwnd);
            return null;
        }

        static GlContext? Fail(GlContext c) { c.Dispose(); return null; }
    }

    bool Load()
    {
        glGenFramebuffers = (delegate* unmanaged<int, uint*, void>)ProcAddress("glGenFramebuffers");
        glGenRenderbuffers = (delegate* unmanaged<int, uint*, void>)ProcAddress("glGenRenderbuffers");
        glDeleteFramebuffers = (delegate* unmanaged<int, uint*, void>)ProcAddress("glDeleteFramebuffers");
        glDeleteRenderbuffers = (delegate* unmanaged<int, uint*, void>)ProcAddress("glDeleteRenderbuffers");
        glBindFramebuffer = (delegate* unmanaged<uint, uint, void>)ProcAddress("glBindFramebuffer");
        glBindRenderbuffer = (delegate* unmanaged<uint, uint, void>)ProcAddress("glBindRenderbuffer");
        glPixelStorei = (delegate* unmanaged<uint, uint, void>)ProcAddress("glPixelStorei");
        glRenderbufferStorage = (delegate* unmanaged<uint, uint, int, int, void>)ProcAddress("glRenderbufferStorage");
        glFramebufferRenderbuffer = (delegate* unmanaged<uint, uint, uint, uint, void>)ProcAddress("glFramebufferRenderbuffer");
        glCheckFramebufferStatus = (delegate* unmanaged<uint, uint>)ProcAddress("glCheckFramebufferStatus");
        glReadPixels = (delegate* unmanaged<int, int, int, int, uint, uint, void*, void>)ProcAddress("glReadPixels");
        // Every pointer must resolve, so one missing function makes Create fail instead of leaving
        // a null pointer for a later call.
        return glGenFramebuffers != null && glGenRenderbuffers != null && glDeleteFramebuffers != null
            && glDeleteRenderbuffers != null && glBindFramebuffer != null && glBindRenderbuffer != null
            && glPixelStorei != null && glRenderbufferStorage != null && glFramebufferRenderbuffer != null
            && glCheckFramebufferStatus != null && glReadPixels != null;
    }

    /// <summary>The framebuffer the core draws into; 0 until Attach.</summary>
    public uint Framebuffer => fbo;

    /// <summary>
    /// Makes the framebuffer at the core's largest picture size, with the depth and stencil buffers
    /// the core asked for; false when the driver refuses it.
    /// </summary>
    public bool Attach(int width, int height, bool withDepth, bool withStencil)
    {
        uint id;
        // Colour storage is RGBA8 at the full size given; the framebuffer is created after it and
        // is still bound when Attach returns.
        glGenRenderbuffers(1, &id); color = id;
        glBindRenderbuffer(GL_RENDERBUFFER, color);
        glRenderbufferStorage(GL_RENDERBUFFER, GL_RGBA8, width, height);
        glGenFramebuffers(1, &id); fbo = id;
        glBindFramebuffer(GL_FRAMEBUFFER, fbo);
        glFramebufferRenderbuffer(GL_FRAMEBUFFER, GL_COLOR_ATTACHMENT0, GL_RENDERBUFFER, color);
        // A stencil request always gets the combined depth-and-stencil buffer, even when withDepth
        // is false; depth alone gets a 24-bit depth buffer on the depth attachment.
        if (withDepth || withStencil)
        {
            glGenRenderbuffers(1, &id); depth = id;
            glBindRenderbuffer(GL_RENDERBUFFER, depth);
            glRenderbufferStorage(GL_RENDERBUFFER, withStencil ? GL_DEPTH24_STENCIL8 : GL_DEPTH_COMPONENT24, width, height);
            glFramebufferRenderbuffer(GL_FRAMEBUFFER, withStencil ? GL_DEPTH_STENCIL_ATTACHMENT : GL_DEPTH_ATTACHMENT, GL_RENDERBUFFER, depth);
        }
        // Completeness is checked once, after all attachments, so an unsupported format shows up
        // only as false here.
        return glCheckFramebufferStatus(GL_FRAMEBUFFER) == GL_FRAMEBUFFER_COMPLETE;
    }

    /// <summary>
    /// Reads the picture the core drew into <paramref name="pixels"/> (Bgr32, top row first).
    /// GL reads from the bottom up, so a core drawing with a bottom-left origin is flipped.
    /// </summary>
    public void Read(int width, int height, int[] pixels, bool bottomLeftOrigin)
    {
        glBindFramebuffer(GL_FRAMEBUFFER, fbo);
        // Each BGRA pixel is 4 bytes, so every row is already a multiple of 4 and rows arrive
        // tightly packed; pixels needs at least width × height elements.
        glPixelStorei(GL_PACK_ALIGNMENT, 4);
        // The bytes B, G, R, A of each pixel land in one little-endian int, giving the Bgr32
        // layout the caller reads.
        fixed (int* p = pixels)
            glReadPixels(0, 0, width, height, GL_BGRA, GL_UNSIGNED_BYTE, p);
        if (!bottomLeftOrigin) return;
        var row = new int[width];
        // Swaps rows from both ends toward the middle: with height 5, rows 0↔4 and 1↔3 trade
        // places and row 2 stays where it is.
        for (int top = 0, bottom = height - 1; top < bottom; top++, bottom--)
        {
            pixels.AsSpan(top * width, width).CopyTo(row);
            pixels.AsSpan(bottom * width, width).CopyTo(pixels.AsSpan(top * width, width));
            row.CopyTo(pixels.AsSpan(bottom * width, width));
        }
    }

    /// <summary>
    /// A GL entry point for the core: extensions and GL 1.2 and later come from wglGetProcAddress,
    /// GL 1.1 from opengl32.dll itself (wglGetProcAddress answers those with 0 to 3 or -1).
    /// </summary>
    public nint ProcAddress(string name)
    {
        // An extension or GL 3 function comes straight from wglGetProcAddress; glReadPixels, a GL
        // 1.1 function, falls into the small-value range and is taken from opengl32.dll's exports;
        // a name found in neither gives 0.
        var p = wglGetProcAddress(name);
        if (p is >= -1 and <= 3) p = NativeLibrary.TryGetExport(opengl32, name, out var q) ? q : 0;
        return p;
    }

    public void Dispose()
    {
        uint id;
        // GL objects are deleted first, while the context is still current; after wglDeleteContext
        // there would be no context for these calls to act on.
        if (fbo != 0) { id = fbo; glDeleteFramebuffers(1, &id); }
        if (color != 0) { id = color; glDeleteRenderbuffers(1, &id); }
        if (depth != 0) { id = depth; glDeleteRenderbuffers(1, &id); }
        // The context is unbound before it is deleted, and the DC is released before its window is
        // destroyed.
        wglMakeCurrent(0, 0);
        wglDeleteContext(hglrc);
        ReleaseDC(hwnd, hdc);
        DestroyWindow(hwnd);
    }

    [DllImport("user32", CharSet = CharSet.Unicode)]
    static extern nint CreateWindowExW(uint exStyle, string className, string windowName, uint style,
        int x, int y, int w, int h, nint parent, nint menu, nint instance, nint param);
    [DllImport("user32")] static extern bool DestroyWindow(nint hwnd);
    [DllImport("user32")] static extern nint GetDC(nint hwnd);
    [DllImport("user32")] static extern int ReleaseDC(nint hwnd, nint hdc);
    [DllImport("gdi32")] static extern int ChoosePixelFormat(nint hdc, byte* pfd);
    [DllImport("gdi32")] static extern bool SetPixelFormat(nint hdc, int format, byte* pfd);
    [DllImport("opengl32")] static extern nint wglCreateContext(nint hdc);
    [DllImport("opengl32")] static extern bool wglMakeCurrent(nint hdc, nint hglrc);
    [DllImport("opengl32")] static extern bool wglDeleteContext(nint hglrc);
    [DllImport("opengl32", CharSet = CharSet.Ansi, BestFitMapping = false)] static extern nint wglGetProcAddress(string name);
}
