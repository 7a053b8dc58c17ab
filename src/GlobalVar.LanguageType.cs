/*
 * Lists seven languages, numbered 0 (English) to 6 (Korean).
 */
namespace Easy_Power
{
    partial class GlobalVar
    {
        public enum LanguageType { English, Chinese, German, Russian, French, Spanish, Korean };
    }
}
