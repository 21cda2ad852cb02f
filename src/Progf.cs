using System;

namespace IxroLin
{
    public static class Progf
    {
        //Lit un drapeau de configuration.xml : "1"/"true" ou "0"/"false", sinon FormatException
        public static bool boolParse(string value)
        {
            if (value == "1")
                return true;
            if (value == "0")
                return false;
            return bool.Parse(value);
        }
    }
}
