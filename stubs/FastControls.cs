// Stand-in for the FastControls touch-controls asset, which no package registry serves. Only the
// members the scripts in src/ call, written from their callers: the renderer holds the on-screen
// buttons, and a button is down while it is held (here a host holds it).
using System.Collections.Generic;
using UnityEngine;

namespace FastControls
{
    public class Button
    {
        public string name;
        public bool isDown;
    }

    public class FastControlsRenderer : MonoBehaviour
    {
        public List<Button> buttons = new List<Button>();

        /// <summary>
        /// The button with that name, or null where none has it.
        /// </summary>
        public Button GetButtonByName(string name)
        {
            return buttons.Find(button => button.name == name);
        }
    }
}
