/*
 * Defines language identifiers, with Undefined and NoLanguage sharing Default's value, and a
 * cloneable language descriptor contract.
 */
namespace Localization
{
  public enum LanguageId
  {
    Default,
    Undefined = Default,
    NoLanguage = Default,
    Russian,
    English,
    Polish,
    Spanish,
    Portuguese
  };

  public interface ILanguage
  {
    LanguageId Id { get; }
    string Code { get; }
    string Name { get; }
    ILanguage Clone();
  };
}
