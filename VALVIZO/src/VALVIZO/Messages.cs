/*
 * Shows warning, error and success message boxes through C1MessageBoxFocused, taking captions and
 * texts from resource strings by id. A warning can work in two ways. With a callback it returns at
 * once and the callback receives the button pressed. Without one, ShowWarningMsg waits until the
 * box closes and maps the button to a bool?.
 */
using System.Windows;

namespace VALVIZO
{
  public static class Messages
  {
    //----------------------------------------------
    public delegate void ExecContinueCbk(MessageBoxResult a_Rslt);

    //----------------------------------------------
    public static bool? ShowWarningMsg(string a_MessageId, C1.WPF.C1MessageBoxButton a_Btns = C1.WPF.C1MessageBoxButton.YesNo, ExecContinueCbk a_Cbk = null)
    {
      // Yes or OK gives true, No gives false, and any other button leaves null.
      bool? res = null;
      bool wait = true;
      VALVIZO.Common.C1MessageBoxFocused.Show(Utils.GetResourceString(a_MessageId),
        Utils.GetResourceString("MsgHdr_Warning")
        ,
        a_Btns, C1.WPF.C1MessageBoxIcon.Warning,
        (a_Rslt) =>
        {
          if (a_Cbk != null)
          {
            a_Cbk(a_Rslt);
          }
          else
          {
            if (a_Rslt == System.Windows.MessageBoxResult.Yes
          || a_Rslt == System.Windows.MessageBoxResult.OK)
              res = true;
            else if (a_Rslt == System.Windows.MessageBoxResult.No)
              res = false;
            wait = false;
          }
        }
        );
      // The method blocks only when there is no callback. Utils.WaitAndUpdate gets the wait flag
      // by ref, and the close handler above clears it.
      if (a_Cbk == null)
        Utils.WaitAndUpdate(ref wait, 20);
      return res;
    }


    /// <summary>
    /// A warning with an OK button; a_Cbk runs when the user closes it.
    /// </summary>
    public static bool? ShowWarningMsg(string a_MessageId, ExecContinueCbk a_Cbk)
    {
      // With a non-null a_Cbk this returns null at once, and the result reaches only the callback.
      return ShowWarningMsg(a_MessageId, C1.WPF.C1MessageBoxButton.OK, a_Cbk);
    }

    //----------------------------------------------
    public static void ShowErrorMsg(string a_MessageId, ExecContinueCbk a_Cbk = null)
    {
      VALVIZO.Common.C1MessageBoxFocused.Show(Utils.GetResourceString(a_MessageId),
        Utils.GetResourceString("MsgHdr_Error")
        ,
        C1.WPF.C1MessageBoxButton.OK, C1.WPF.C1MessageBoxIcon.Error,
        (a_Rslt) =>
        {
          if (a_Cbk != null)
          {
            a_Cbk(a_Rslt);
          }
        });
    }

    //----------------------------------------------
    public static void ShowErrorMsgByText(string a_Message)
    {
      // No close handler is passed, so the button pressed is not reported.
      VALVIZO.Common.C1MessageBoxFocused.Show(a_Message,
        Utils.GetResourceString("MsgHdr_Error")
        ,
        C1.WPF.C1MessageBoxButton.YesNoCancel, C1.WPF.C1MessageBoxIcon.Error,
        null
        );
    }

    //----------------------------------------------
    public static void ShowErrorMsgByTextAndAsk(string a_Message, ExecContinueCbk a_Cbk)
    {
      VALVIZO.Common.C1MessageBoxFocused.Show(a_Message,
        Utils.GetResourceString("MsgHdr_Error"),
        C1.WPF.C1MessageBoxButton.YesNoCancel, C1.WPF.C1MessageBoxIcon.Error,
        a_Rslt =>
        {
          // a_Cbk is called with no null check, so callers must pass one.
          a_Cbk(a_Rslt);
        });
    }

    //----------------------------------------------
    public static void ShowSuccessMsg(string a_CaptionId, string a_MessageId)
    {
      VALVIZO.Common.C1MessageBoxFocused.Show(Utils.GetResourceString(a_MessageId),
        Utils.GetResourceString(a_CaptionId)
        ,
        C1.WPF.C1MessageBoxButton.OK, C1.WPF.C1MessageBoxIcon.Information,
        null
        );
    }

    //----------------------------------------------
    public static void ShowConnectionFaultMsg(string a_sn)
    {
      // a_sn fills placeholder {0} of the resource text.
      ShowErrorMsgByText(string.Format(Utils.GetResourceString("Msg_ConnectionFaultErr"), a_sn));
    }

    public static void ShowNotSetConnectionMsg(string a_sn, ExecContinueCbk a_Cbk)
    {
      ShowErrorMsgByTextAndAsk(Utils.GetResourceString("Msg_NotSetConnectionErr"), a_Cbk);
    }
  }
}
