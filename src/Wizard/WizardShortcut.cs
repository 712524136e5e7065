/*
 * Describes a key combination that leads to a wizard step. isActive is true only while every
 * listed key reads as held down through Win32 GetKeyState. TargetStep names the step the shortcut
 * leads to.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Wizard
{
    public class WizardShortcut
    {
        private WizardStep m_TargetStep;
        private Keys [] m_RequieredKeys;

        public WizardShortcut(Keys [] requieredKeys, WizardStep targetStep)
        {
            m_RequieredKeys = requieredKeys;
            m_TargetStep = targetStep;
        }

        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern Int16 GetKeyState(int vKey);
        /// <summary>
        /// GetKeyState sets the high-order bit while a key is down. BitConverter gives
        /// little-endian bytes on usual Windows hardware, so bits[1] is the high byte. For example,
        /// 0xFF80 reads as down and 0x0001 reads as up.
        /// </summary>
        private Boolean isKeyPressed(Keys key)
        {
            Int16 keyState = GetKeyState((int)key);
            byte[] bits = BitConverter.GetBytes(keyState);
            Console.WriteLine("GetKeyState: key=" + key.ToString() + " , keyState=0x" + keyState.ToString("X") + " , bits[0] = " + bits[0].ToString("X") + " , bits[1] = " + bits[1].ToString("X"));

            return bits[1] != 0;

        }

        /// <summary>
        /// A null list is never active. An empty list is active because the loop has nothing to
        /// fail. The loop stops at the first key that is not held.
        /// </summary>
        public Boolean isActive()
        {
            Boolean result = true;
            if (m_RequieredKeys == null)
            {
                result = false;
            }
            else
            {
                foreach(Keys key in m_RequieredKeys)
                {
                    if(!isKeyPressed(key))
                    {
                        result = false;
                        break;
                    }
                }
            }

            return result;

        }


        public WizardStep TargetStep
        {
            get { return m_TargetStep; }
        }
    }
}
