namespace Localization
{
  /// <summary>
  /// One interface language: its id, its culture code and its own name. Two objects of the same
  /// language are equal.
  /// </summary>
  public abstract class LanguageBase : ILanguage
  {
    public abstract LanguageId Id { get; }
    public abstract string Code { get; }
    public abstract string Name { get; }

    public ILanguage Clone()
    {
      return (ILanguage)MemberwiseClone();
    }

    public override bool Equals(object obj)
    {
      ILanguage l = obj as ILanguage;
      return l != null && l.Id == Id;
    }

    public override int GetHashCode()
    {
      return (int)Id;
    }

    public override string ToString()
    {
      return Name;
    }
  }

  public class RussianLanguage : LanguageBase
  {
    public override LanguageId Id { get { return LanguageId.Russian; } }
    public override string Code { get { return "ru"; } }
    public override string Name { get { return "Русский"; } }
  }

  public class EnglishLanguage : LanguageBase
  {
    public override LanguageId Id { get { return LanguageId.English; } }
    public override string Code { get { return "en"; } }
    public override string Name { get { return "English"; } }
  }

  public class PolishLanguage : LanguageBase
  {
    public override LanguageId Id { get { return LanguageId.Polish; } }
    public override string Code { get { return "pl"; } }
    public override string Name { get { return "Polski"; } }
  }

  public class SpanishLanguage : LanguageBase
  {
    public override LanguageId Id { get { return LanguageId.Spanish; } }
    public override string Code { get { return "es"; } }
    public override string Name { get { return "Español"; } }
  }

  public class PortugueseLanguage : LanguageBase
  {
    public override LanguageId Id { get { return LanguageId.Portuguese; } }
    public override string Code { get { return "pt"; } }
    public override string Name { get { return "Português"; } }
  }
}
