/*
 * Lists the three styles of information dialog: check, check with detail, and warning.
 */
namespace SwitchLock
{
  public enum InfoDialogStyle
  {
    CheckInfo,
    CheckInfoDetail,
    WarningInfo,
  }
}
