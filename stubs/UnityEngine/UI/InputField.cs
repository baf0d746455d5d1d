// Stand-in for Unity's UnityEngine.UI.InputField: holds what the code sets; draws nothing.
namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
    }
}
