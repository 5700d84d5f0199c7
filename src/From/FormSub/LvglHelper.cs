/*
 * Declares managed mirrors of native structs and the functions exported by
 * lv_sim_visual_studio_sdl.dll, all imported with the Cdecl convention. The structs use
 * byte-packed sequential or explicit layouts so their field offsets match native memory when
 * values are marshaled or read through pointers. The functions cover initialisation against a
 * window, running the task handler, compiling text through the parser, and registering video and
 * audio pointer tables. The class keeps no state of its own; every member is a nested type or a
 * static extern.
 */
using System;
using System.Runtime.InteropServices;

namespace HMI.From.FormSub
{
    internal class LvglHelper
    {


        /// <summary>
        /// Pack = 1 removes padding, so the four bytes sit in blue, green, red, alpha order at
        /// offsets 0 to 3.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ch_t
        {
            public byte blue;
            public byte green;
            public byte red;
            public byte alpha;
        }
        /// <summary>
        /// Both fields start at offset 0 and overlay the same four bytes. On a little-endian
        /// machine, blue=0x11, green=0x22, red=0x33 and alpha=0xFF read back as full = 0xFF332211.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 4)]
        public struct lv_color32_t
        {
            [FieldOffset(0)]
            public ch_t ch_;

            [FieldOffset(0)]
            public UInt32 full;
        }
        

        /// <summary>
        /// With Pack = 1 the size is one pointer plus 6 bytes: 10 in a 32-bit process and 14 in a
        /// 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct lv_realign_t
        {
            public IntPtr _base;
            public Int16 xofs;
            public Int16 yofs;
            public Byte align;
            public Byte _bit;
           
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct lv_point_t
        {
            public Int16 x;
            public Int16 y;
        }

        /// <summary>
        /// Four corner coordinates packed into 8 bytes; being signed 16-bit values, each is limited
        /// to -32768..32767.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct lv_area_t
        {
            public Int16 x1;
            public Int16 y1;
            public Int16 x2;
            public Int16 y2;
        }

        /// <summary>
        /// These private fields cannot be read from managed code, but they still take up space,
        /// which keeps the byte count equal to the native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct lv_style_list_t
        {
            IntPtr style_list;
            uint sentinel;
            byte style_cnt;
            byte bitData;

        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct lv_ll_t
        {
            uint n_size;
            IntPtr head;
            IntPtr tail;

        }
        /// <summary>
        /// Field order, types and Pack = 1 must match the native object exactly. Because IntPtr
        /// width follows process bitness, every offset after parent changes between 32-bit and
        /// 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct lv_obj_t
        {
            public IntPtr parent;
            public lv_ll_t child_ll; 
            public lv_area_t coords; 
            public IntPtr event_cb; 
            public IntPtr signal_cb; 
            public IntPtr design_cb; 
            public IntPtr ext_attr; 
            public lv_style_list_t style_list;
            public byte ext_click_pad_hor;          
            public byte ext_click_pad_ver;
            /// <summary>
            /// Kept as a private field so that bit0 and the fields after it stay at their native
            /// offsets.
            /// </summary>
            UInt16 ext_draw_pad; 

            public byte bit0;
            public byte bit1;

            
            public byte dir;   
            public IntPtr group_p; 
            public byte protrct;
            public byte state;
            public lv_realign_t realign;
            public IntPtr user_data; 




          
        }


        /// <summary>
        /// Nine untyped native pointer slots with no padding: 36 bytes in a 32-bit process and 72
        /// in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct video_play_st
        {
            /*Play */
            public IntPtr play;
            public IntPtr stop;
            public IntPtr pause;
            public IntPtr resume;
            public IntPtr set_play_mode;
            public IntPtr set_play_time;
            public IntPtr get_play_state;
            public IntPtr get_play_total_time;
            public IntPtr get_play_cur_time;
        }


        /// <summary>
        /// The same nine playback slots as video_play_st plus two volume slots, giving 44 or 88
        /// bytes depending on pointer width.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct audio_play_st
        {
            /*Play */
            public IntPtr play;
            public IntPtr stop;
            public IntPtr pause;
            public IntPtr resume;
            public IntPtr set_play_mode;
            public IntPtr set_play_time;
            public IntPtr get_play_state;
            public IntPtr get_play_total_time;
            public IntPtr get_play_cur_time;

            /*Controls*/
            public IntPtr set_volume; /*min-max: 0-100*/
            public IntPtr get_volume;
        }

        /// <summary>
        /// With no StructLayout attribute the struct is still sequential but uses default packing,
        /// so in a 64-bit process 4 padding bytes fall between line and msg.
        /// </summary>
        public struct _parser_res_t
        {
            public int line;
            /// <summary>
            /// A raw native pointer rather than a managed string, so reading the text needs manual
            /// conversion through Marshal.
            /// </summary>
            public IntPtr msg;
        }



        
        /// <summary>
        /// lvgl初始化
        /// </summary>
        /// <param name="windows">SDL窗口指针</param>
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void lvgl_Init(IntPtr windows);

        /// <summary>
        /// lvgl直接显示指定DEMO
        /// </summary>
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void lvgl_show_demo(int demoIndex);

        /// <summary>
        /// 环回自检
        /// </summary>
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int SetComTest(IntPtr TestEvent);

        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 lv_task_handler();
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void windows_display();

        /// <summary>
        /// With no CharSet on the import, str is marshaled as an ANSI string, so characters outside
        /// the system code page may not reach the parser intact. The result is returned by value.
        /// </summary>
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern _parser_res_t parser_compile(String str);
        
        /// <summary>
        /// Takes and returns the same shapes as parser_compile, so the same ANSI marshaling and
        /// by-value result apply.
        /// </summary>
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern _parser_res_t parser_compile_global(String str);
       
        /// <summary>
        /// v is passed through as a bare pointer; this declaration marshals no struct contents
        /// behind it.
        /// </summary>
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void video_register_init(IntPtr v);
       
        [DllImport("lv_sim_visual_studio_sdl.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void audio_register_init(IntPtr a);


    }
}
