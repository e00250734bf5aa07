/*
 * Stores, reads and deletes string values under the local machine's SOFTWARE key, in the
 * "AMatrixid" and "Matrixid" subkeys. Each method opens SOFTWARE itself, works on one subkey, and
 * closes its keys before returning, so there is no shared state and no required call order. The
 * "A" methods let registry exceptions reach the caller. The others swallow them. Values written by
 * one pair are read only by the matching pair, because they use different subkeys.
 */
using System;
using Microsoft.Win32;

namespace DotMatrixTool
{
    class RegistryKeyControl
    {
        /// <summary>
        /// CreateSubKey opens "AMatrixid" if it exists and creates it otherwise, so the first write
        /// needs no setup; without write rights on SOFTWARE the exception reaches the caller.
        /// </summary>
        public static void WTRegeditA(string name, string tovalue)
        {
            RegistryKey MyLM = Registry.LocalMachine;
            // Write access is requested here because CreateSubKey below needs it on the parent
            // key.
            RegistryKey MyLMSO = MyLM.OpenSubKey("SOFTWARE", true);
            RegistryKey MyKey = MyLMSO.CreateSubKey("AMatrixid");
            if (MyKey != null)
            {
                MyKey.SetValue(name, tovalue);
                MyKey.Close();
                MyKey.Dispose();
            }
            MyLMSO.Close();
            MyLM.Close();
            MyLMSO.Dispose();
            MyLM.Close();
        }
        /// <summary>
        /// Returns "" both when the subkey is absent and when the value is absent, so callers
        /// cannot tell those cases apart; a non-string value comes back as its ToString text.
        /// </summary>
        public static string GetRegistDataA(string name)
        {
            string registData = "";
            RegistryKey MyLM = Registry.LocalMachine;
            // A read-only open is enough here, unlike in the write methods.
            RegistryKey MyLMSO = MyLM.OpenSubKey("SOFTWARE");
            RegistryKey MyKey = MyLMSO.OpenSubKey("AMatrixid");
            if (MyKey != null)
            {
                if (MyKey.GetValue(name) != null)
                {
                    registData = MyKey.GetValue(name).ToString();  //Read key data
                }
                else
                {
                    registData = "";
                }
                MyKey.Close();
                MyKey.Dispose();
            }
            else
            {
                registData = "";
            }
            MyLMSO.Close();
            MyLM.Close();
            MyLMSO.Dispose();
            MyLM.Dispose();
            return registData;
        }
        /// <summary>
        /// Reads the same way from "Matrixid", but any exception, such as denied write access to
        /// SOFTWARE, is caught and yields whatever registData held at that point, normally "".
        /// </summary>
        public static string GetRegistData(string name)
        {
            string registData = "";
            try
            {
                RegistryKey MyLM = Registry.LocalMachine;
                RegistryKey MyLMSO = MyLM.OpenSubKey("SOFTWARE", true);
                RegistryKey MyKey = MyLMSO.OpenSubKey("Matrixid", true);
                if (MyKey != null)
                {
                    if (MyKey.GetValue(name) != null)
                    {
                        registData = MyKey.GetValue(name).ToString();  //Read key data
                        MyKey.Close();
                        MyKey.Dispose();
                    }
                    else
                    {
                        registData = "";
                    }
                }
                else
                {
                    registData = "";
                }
                MyLMSO.Close();
                MyLM.Close();
                MyLMSO.Dispose();
                MyLM.Dispose();
            }
            catch (Exception e)
            {
                
            }
            return registData;
        }
        /// <summary>
        /// Pairs with GetRegistData; failures are swallowed, so a caller cannot tell whether the
        /// value was stored.
        /// </summary>
        public static void WTRegedit(string name, string tovalue)
        {
            try
            {
               RegistryKey MyLM=Registry.LocalMachine;
     
                RegistryKey MyLMSO = MyLM.OpenSubKey("SOFTWARE",true);
                
               
                RegistryKey MyKey= MyLMSO.CreateSubKey("Matrixid");

                if (MyKey!=null)
                {
                    MyKey.SetValue(name, tovalue);      
                     MyKey.Close();
                     MyKey.Dispose();
                }
                MyLMSO.Close();
                MyLM.Close();
                MyLMSO.Dispose();
                MyLM.Dispose();
            }
            catch (Exception e)
            {
                
            }
        }
        /// <summary>
        /// DeleteSubKey throws when "Matrixid" is missing or has subkeys of its own; the catch
        /// turns that into a silent no-op, but opening SOFTWARE sits outside the try.
        /// </summary>
        public static void DeleteRegist()
        {
            RegistryKey MyLM = Registry.LocalMachine;

            RegistryKey MyLMSO = MyLM.OpenSubKey("SOFTWARE", true);
            try
            {
                MyLMSO.DeleteSubKey("Matrixid");
            }
            catch (Exception e)
            {

            }
            MyLMSO.Close();
            MyLM.Close();
            MyLMSO.Dispose();
            MyLM.Dispose();
        }
    }
}
