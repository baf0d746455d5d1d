/*
 * Enforces the InputField's characterLimit by weight instead of by count. Characters with a code
 * above 255 count as 2 and the rest count as 1. A typed character that would push the total over
 * the limit is rejected by returning '\0'. The validator is added on enable and removed on
 * disable.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace calrivio
{
    [RequireComponent(typeof(InputField))]
    public class InputFiledWordNumControl : MonoBehaviour
    {
        InputField m_inputFiled;

        private static int m_charAscii = 255;

        private void OnEnable()
        {
            m_inputFiled = GetComponent<InputField>();
            m_inputFiled.onValidateInput += CheckInputWord;
        }

        private void OnDisable()
        {
            m_inputFiled.onValidateInput -= CheckInputWord;
        }

        private char CheckInputWord(String text, int charIndex, char addedChar)
        {
            if (m_inputFiled.characterLimit <= 0)
                return addedChar;
            int oldLength = text.Length;
            int count = 0;
            for (int i = 0; i < oldLength; i++)
            {
                char c = text[i];
                if (c > m_charAscii)
                    count += 2;
                else
                    count++;

                if (count > m_inputFiled.characterLimit)
                    return '\0';

            }

            if (addedChar > m_charAscii)
                count += 2;
            else
                count++;

            // With a limit of 4, two wide characters already total 4, so typing 'a' brings the
            // total to 5 and it is rejected.
            return count <= m_inputFiled.characterLimit ? addedChar : '\0';

        }

    }
}
