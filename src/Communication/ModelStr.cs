/*
 * Holds a static array of eight model name strings, one of them repeated, ending with "NONE".
 */
namespace Communication
{
    class ModelStr
    {
        public static string[] ModelString = {
            "XM043",
            "3504",
            "XE458",
            "IM2730",
            "IM2704",
            "IM2706",
            "IM2706",
            "NONE"
        };
    }
}
