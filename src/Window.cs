/// <summary>
/// Runs a Win32 window that draws a model made of parts with OpenGL, and drives two state machines
/// from window messages. WinMain builds the logger, model, loader and three shared events,
/// registers WndProc and pumps messages until the window is destroyed. Then it unloads any loaded
/// model and frees everything, dependents before what they use. WndProc loads the model once the GL
/// context is current, redraws every part on paint, and turns keys into load, unload, quit or
/// part-toggle events. TmModelAutomatDoAction passes the shared toggle event to the chosen parts,
/// and TmPartAutomatDraw draws one part, shifted by its offset while it is moved out.
/// </summary>
internal unsafe delegate int WindowProcedure(HWND__* hWnd, uint message, uint wParam, int lParam);

internal partial class Module
{
    private unsafe static readonly sbyte* LogName = Literal("Program.log");
    private unsafe static readonly sbyte* WindowName = Literal("Program");
    private unsafe static readonly sbyte* LoadName = Literal("load");
    private unsafe static readonly sbyte* UnloadName = Literal("unload");
    private unsafe static readonly sbyte* ToggleName = Literal("toggle");

    /// <summary>
    /// Kept in a static field so the delegate stays reachable for as long as Windows holds the
    /// function pointer made from it.
    /// </summary>
    private unsafe static readonly WindowProcedure WndProcDelegate = WndProc;
    /// <summary>
    /// Shared by WndProc and the model and part actions, and set in WinMain before the window is
    /// created, because creation already sends the load event.
    /// </summary>
    private unsafe static FileLogger* Logger;
    private unsafe static TmModelAutomat* Model;
    private unsafe static TmLoaderAutomat* Loader;
    private unsafe static DescriptedEvent* LoadEvent;
    private unsafe static DescriptedEvent* UnloadEvent;
    private unsafe static DescriptedEvent* ToggleEvent;
    /// <summary>
    /// Device and GL contexts are made when the window is created and released when it is
    /// destroyed; paint swaps buffers on Dc.
    /// </summary>
    private unsafe static HDC__* Dc;
    private unsafe static HGLRC__* Rc;

    public unsafe static int Main
    (
        string[] args
    )
    {
        // With no argument the model path is model.tm; it is copied to the program heap because
        // the loader keeps the pointer.
        return WinMain(GetModuleHandleA(null), null, HeapText(args.Length > 0 ? args[0] : "model.tm"), 1);
    }

    // A copy of the text in the program heap, for an object that keeps it.
    public unsafe static sbyte* HeapText
    (
        string text
    )
    {
        // Literal's buffer is freed with FreeHGlobal below, so only the copy outlives the call; it
        // takes StringLength + 1 bytes so the terminator comes along.
        sbyte* literal = Literal(text);
        sbyte* copy = (sbyte*)NewArray(StringLength(literal) + 1u);
        CopyChars(copy, literal, StringLength(literal) + 1u);
        System.Runtime.InteropServices.Marshal.FreeHGlobal((nint)literal);
        return copy;
    }

    public unsafe static int WinMain
    (
        HINSTANCE__* hInstance,
        HINSTANCE__* hPrevInstance,
        sbyte* lpCmdLine,
        int nCmdShow
    )
    {
        tagWNDCLASSA wc;
        tagMSG msg;
        // Order matters: the model and loader both log through Logger, and the loader is handed
        // the model it fills.
        Logger = FileLoggerConstruct((FileLogger*)@new(8u), LogName);
        Model = TmModelAutomatConstruct((TmModelAutomat*)@new(96u), (BaseLogger*)Logger);
        Loader = TmLoaderAutomatConstruct((TmLoaderAutomat*)@new(96u), (BaseLogger*)Logger, lpCmdLine, Model);
        // Event numbers 1, 2 and 0 are the ones the logs show as e1 load, e2 unload and e0 toggle.
        LoadEvent = DescriptedEventConstruct((DescriptedEvent*)@new(36u), 1u, LoadName);
        UnloadEvent = DescriptedEventConstruct((DescriptedEvent*)@new(36u), 2u, UnloadName);
        ToggleEvent = DescriptedEventConstruct((DescriptedEvent*)@new(36u), 0u, ToggleName);
        (*(uint*)&wc) = 35u;
        (*(nint*)((nint)(&wc) + (nint)8)) = System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate(WndProcDelegate);
        (*(nint*)((nint)(&wc) + (nint)24)) = (nint)hInstance;
        (*(nint*)((nint)(&wc) + (nint)40)) = (nint)LoadCursorA(null, (sbyte*)32512);
        (*(nint*)((nint)(&wc) + (nint)48)) = (nint)GetStockObject(4);
        (*(nint*)((nint)(&wc) + (nint)64)) = (nint)WindowName;
        RegisterClassA(&wc);
        // Messages sent during creation already reach WndProc, so every static above must be set
        // first; int.MinValue lets Windows choose the position, and the size is 640 by 480.
        HWND__* hWnd = CreateWindowExA(0u, WindowName, WindowName, 13565952u, int.MinValue, int.MinValue, 640, 480, null, null, hInstance, null);
        ShowWindow(hWnd, nCmdShow);
        UpdateWindow(hWnd);
        // GetMessageA returns 0 once the quit message posted on window destruction is taken from
        // the queue.
        while (GetMessageA(&msg, null, 0u, 0u) != 0)
        {
            TranslateMessage(&msg);
            DispatchMessageA(&msg);
        }
        // Input 7 is true while a model is loaded; unloading here lets each part end and log
        // before the loader and model are destroyed.
        if (TmLoaderAutomatCheckInput(Loader, 7u))
        {
            LoggedAutomatProcess((LoggedAutomat*)Loader, UnloadEvent);
        }
        TmLoaderAutomatDestroy(Loader);
        delete(Loader);
        TmModelAutomatDestroy(Model);
        delete(Model);
        DescriptedEventDestroy(LoadEvent);
        delete(LoadEvent);
        DescriptedEventDestroy(UnloadEvent);
        delete(UnloadEvent);
        DescriptedEventDestroy(ToggleEvent);
        delete(ToggleEvent);
        // The logger goes last because the loader and model write their end lines while they are
        // destroyed.
        FileLoggerDestroy(Logger);
        delete(Logger);
        // The exit code is read from the message left by the final GetMessageA call.
        return (int)(*(uint*)((nint)(&msg) + (nint)12));
    }

    public unsafe static int WndProc
    (
        HWND__* hWnd,
        uint message,
        uint wParam,
        int lParam
    )
    {
        // Handled messages return 0; any other goes to DefWindowProcA.
        switch (message)
        {
            // On window creation a pixel format with 32 colour bits and 16 depth bits is set on
            // the window's DC and a GL context is made current. The load event then runs so the
            // first paint has parts to draw.
            case 1:
            {
                tagPIXELFORMATDESCRIPTOR pfd;
                (*(ushort*)&pfd) = 40;
                (*(ushort*)((nint)(&pfd) + (nint)2)) = 1;
                (*(uint*)((nint)(&pfd) + (nint)4)) = 37u;
                (*(byte*)((nint)(&pfd) + (nint)9)) = 32;
                (*(byte*)((nint)(&pfd) + (nint)23)) = 16;
                Dc = GetDC(hWnd);
                SetPixelFormat(Dc, ChoosePixelFormat(Dc, &pfd), &pfd);
                Rc = wglCreateContext(Dc);
                wglMakeCurrent(Dc, Rc);
                LoggedAutomatProcess((LoggedAutomat*)Loader, LoadEvent);
                break;
            }

            case 5:
            {
                // lParam carries the new client width in its low 16 bits and the height in its
                // high 16; for 640 by 480 it is 0x01E00280.
                resize(lParam & 65535, (lParam >> 16) & 65535);
                break;
            }

            case 15:
            {
                tagPAINTSTRUCT ps;
                std.Iterator it;
                std.Iterator end;
                BeginPaint(hWnd, &ps);
                // Clears colour and depth, draws each part in the model's part vector at offset
                // 80, then SwapBuffers shows the back buffer.
                glClear(16640u);
                VectorEnd((std.Vector*)((nint)Model + (nint)80), &end);
                for (VectorBegin((std.Vector*)((nint)Model + (nint)80), &it); IteratorNotEquals(&it, &end); IteratorIncrement(&it))
                {
                    TmPartAutomatDraw((TmPartAutomat*)(*IteratorValue(&it)));
                }
                SwapBuffers(Dc);
                EndPaint(hWnd, &ps);
                break;
            }

            case 256:
            {
                // L loads, U unloads, Escape destroys the window, and hexadecimal digits 0-9 and
                // A-F go to the model; any key, handled or not, queues a repaint below.
                if (wParam == 76u)
                {
                    LoggedAutomatProcess((LoggedAutomat*)Loader, LoadEvent);
                }
                else if (wParam == 85u)
                {
                    LoggedAutomatProcess((LoggedAutomat*)Loader, UnloadEvent);
                }
                else if (wParam == 27u)
                {
                    DestroyWindow(hWnd);
                }
                else if (wParam - 48u < 10u || wParam - 65u < 6u)
                {
                    // The unsigned subtractions wrap for codes below 48 or 65, so each test is a
                    // single range check. The digit becomes d from 0 to 15, and the model event
                    // gets its flag only for d 0, otherwise the single bit 1 << (d - 1): key 3
                    // gives mask 4, key F gives 1 << 14.
                    int d = (int)(wParam < 65u ? wParam - 48u : wParam - 55u);
                    TmModelEvent* E = TmModelEventConstruct((TmModelEvent*)@new(44u), d == 0, d == 0 ? 0 : 1 << (d - 1));
                    LoggedAutomatProcess((LoggedAutomat*)Model, (DescriptedEvent*)E);
                    // The event lives only for this one Process call.
                    TmModelEventDestroy(E);
                    delete(E);
                }
                InvalidateRect(hWnd, null, 0);
                break;
            }

            case 2:
            {
                // The GL context is released before the DC it was made on; PostQuitMessage(0) then
                // ends the loop in WinMain.
                wglMakeCurrent(null, null);
                wglDeleteContext(Rc);
                ReleaseDC(hWnd, Dc);
                PostQuitMessage(0);
                break;
            }

            default:
            {
                return DefWindowProcA(hWnd, message, wParam, lParam);
            }
        }
        return 0;
    }

    // z16 toggles every part, z(16+k) part k when it exists.
    public unsafe static void TmModelAutomatDoAction
    (
        TmModelAutomat* this_,
        uint n
    )
    {
        std.Iterator it;
        std.Iterator end;
        std.Vector* parts = (std.Vector*)((nint)this_ + (nint)80);
        VectorEnd(parts, &end);
        for (VectorBegin(parts, &it); IteratorNotEquals(&it, &end); IteratorIncrement(&it))
        {
            // The index is the iterator's distance from the vector's first element divided by the
            // 4-byte pointer size, so n 17 picks index 0 and n 18 index 1. A number past the last
            // part matches none.
            if (n == 16u || n - 17u == (uint)(((*(int*)&it) - (*(int*)((nint)parts + (nint)4))) >> 2))
            {
                // Each chosen part gets the same shared ToggleEvent.
                LoggedAutomatProcess((LoggedAutomat*)(*IteratorValue(&it)), ToggleEvent);
            }
        }
    }

    public unsafe static void TmPartAutomatDraw
    (
        TmPartAutomat* this_
    )
    {
        // moved is 1 only while the part's state is 1, so the offset at 92, 96 and 100 is added to
        // every vertex only then. The wheel's vertex (40, 0, 0) with offset (50, 0, 0) is drawn at
        // (90, 0, 0) once moved out.
        float moved = (*(int*)((nint)this_ + (nint)4)) == 1 ? 1f : 0f;
        float* v = (float*)(*(int*)((nint)this_ + (nint)80));
        // The vertex array at 80 holds three floats per vertex for the count at 84, drawn with the
        // GL primitive mode stored at 88.
        glBegin((uint)(*(int*)((nint)this_ + (nint)88)));
        for (int i = 0; i < (*(int*)((nint)this_ + (nint)84)); i++)
        {
            glVertex3f(v[3 * i] + moved * (*(float*)((nint)this_ + (nint)92)), v[3 * i + 1] + moved * (*(float*)((nint)this_ + (nint)96)), v[3 * i + 2] + moved * (*(float*)((nint)this_ + (nint)100)));
        }
        glEnd();
    }
}
