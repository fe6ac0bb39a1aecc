/*
 * Popup panel that shows the given rule text in a scrollable text area.
 */
using System.Timers;
using UnityEngine;

public class UnionFRulePopup : PopupPanel
{
    public ScrollTextArea NoteArena;
    public void Show(string _rule)
    {
        Popup();
        NoteArena.SetText(_rule,true);
    }

}
