using System.Globalization;
using System.Threading;
using Infralution.Localization.Wpf;

namespace Localization
{
  /// <summary>
  /// Switches the interface language: the UI culture that resources are read in, and the thread's
  /// UI culture.
  /// </summary>
  public static class AppLocalization
  {
    /// <summary>
    /// Default (none asked for) and any id without a language class give Russian, the language a
    /// new settings object starts in.
    /// </summary>
    public static ILanguage CreateLanguage(LanguageId a_Id)
    {
      switch (a_Id)
      {
        case LanguageId.English: return new EnglishLanguage();
        case LanguageId.Polish: return new PolishLanguage();
        case LanguageId.Spanish: return new SpanishLanguage();
        case LanguageId.Portuguese: return new PortugueseLanguage();
        default: return new RussianLanguage();
      }
    }

    public static ILanguage SwitchIFaceLanguage(LanguageId a_Id)
    {
      return SwitchIFaceLanguage(CreateLanguage(a_Id));
    }

    public static ILanguage SwitchIFaceLanguage(ILanguage a_Lang)
    {
      CultureInfo ci = new CultureInfo(a_Lang.Code);
      CultureManager.UICulture = ci;
      Thread.CurrentThread.CurrentUICulture = ci;
      return a_Lang;
    }
  }
}
