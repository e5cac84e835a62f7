// Stand-in for the Unity engine's UI: a button whose clicks call its listeners.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            System.Action listeners;

            public void AddListener(System.Action call){
                listeners += call;
            }

            public void Invoke(){
                listeners?.Invoke();
            }
        }
    }
}
