// Stand-in for the VoxelBusters native plugin, which is not here: the phone's native prompt dialog
// is asked on the console instead.
using System;
using VoxelBusters.NativePlugins.UI;

namespace VoxelBusters.NativePlugins
{
    public static class NPBinding
    {
        public static readonly NativeUI UI = new NativeUI();
    }

    public class NativeUI
    {
        /// <summary>
        /// Prints title and message, takes one line of standard input as the field's text and
        /// answers with the first button. With no input left the dialog stays open, unanswered.
        /// </summary>
        public void ShowSingleFieldPromptDialogWithPlainText(string title, string message, string placeholder, string[] buttons, SingleFieldPromptCompletion onCompletion)
        {
            Console.WriteLine(title + ": " + message);
            string text = Console.ReadLine();
            if (text != null)
            {
                onCompletion(buttons[0], text);
            }
        }
    }
}

namespace VoxelBusters.NativePlugins.UI
{
    public delegate void SingleFieldPromptCompletion(string buttonPressed, string inputText);
}
