/*
 * Declares locales as language-country pairs joined by underscores; en_UK is 0 and the default.
 */
namespace NordeLin.Library.Core
{
    public enum RALRAREXLocale
    {
        en_UK,
        de_DE,
        de_AT,
        fr_FR,
        it_IT,
        es_ES,
        nl_NL,
        pt_PT,
        nl_BE,
        fr_BE,
        de_BE,
        fr_LU,
        de_LU,
        fi_FI,
        sv_FI,
        sv_SE,
        da_DK,
        no_NO,
        de_CH,
        fr_CH,
        it_CH,
    }
}
