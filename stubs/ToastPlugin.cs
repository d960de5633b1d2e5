// Stand-in for the toast device plug-in (namespace ToastPlugin): a toast is written as one line to
// standard output.
using System;

namespace ToastPlugin
{
    public static class ToastHelper
    {
        public static void ShowToast(string text, bool isLong)
        {
            Console.WriteLine(text);
        }
    }
}
