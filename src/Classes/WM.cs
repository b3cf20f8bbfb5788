namespace DolphinTextEditorMenu.Classes
{
    /// <summary>
    /// Mouse message flags
    /// </summary>
    public enum WM
    {
        /// <summary>
        /// Hotkey flag
        /// </summary>
        HOTKEY = 0x0312,
        /// <summary>
        /// A key is pressed
        /// </summary>
        KEYDOWN = 256,
        /// <summary>
        /// SYSKEYDOWN comes for keys pressed together with Alt or for F10, which arrive apart from
        /// ordinary KEYDOWN messages.
        /// </summary>
        SYSKEYDOWN = 260,
        PAINT = 15,
        /// <summary>
        /// The mouse values are the Windows message numbers a low-level mouse hook passes in its
        /// wParam.
        /// </summary>
        LBUTTONDOWN = 0x0201, //Left mouse button down  
        LBUTTONUP = 0x0202,   //Left mouse button up 
        MOUSEMOVE = 0x0200,   //Mouse movement
        MOUSEWHEEL = 0x020A,    //Mouse wheel movement
        RBUTTONDOWN = 0x0204, //Right mouse button down 
        RBUTTONUP = 0x0205,  //Right mouse button up 
    }
}
