/*
 * Supplies per-variable unit overrides as a list of ConverterOverride items.
 */
using System.Collections.Generic;

namespace CalroVex.CommonComponents.Variables.Converters
{
    public interface ISupportUnitPrefOverrides
    {
        List<ConverterOverride> GetUnitsPrefOverride();
    }
}
