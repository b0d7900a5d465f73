/*
 * Property-name casing choices for a converter: unchanged, camelCase, or PascalCase.
 */
namespace BralaRio.UtilityHelper
{
    public enum ConverterPropertyNameCase
    {
        None,
        CamelCase,
        PascalCase
    }
}
