/*
 * Declares a one-argument callback delegate and the connection dialog's add or edit modes.
 */
using System.ServiceProcess;
using EdiCore;

namespace EdiController.UI
{
  public delegate void ParamMethodInvoker(object obj);

  public enum EConnectionDialog
  {
    Add = 0,
    Edit = 1
  }
}
