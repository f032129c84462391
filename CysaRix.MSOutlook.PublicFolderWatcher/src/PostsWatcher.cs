/*
 * Defines two event-argument types nested in PostsWatcher. One carries the type of a form to show
 * and lets a handler hand back a result object; the other reports whether a batch was processed
 * along with an item count.
 */
using System;
using CysaRix.MSOutlook.PublicFolderWatcher.Utils;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace CysaRix.MSOutlook.PublicFolderWatcher
{
  public partial class PostsWatcher
  {
    public class PFWVisibleForm2PFWEventArgs : EventArgs
    {
      private Type _dialogToShow;
      private Object _formResult;

      internal PFWVisibleForm2PFWEventArgs(Type type)
      {
        _dialogToShow = type;
      }

      /// <summary>
      /// Gets the <see cref="Type"/> of the form that is being shown.
      /// </summary>
      public Type FormType
      {
        get
        {
          return _dialogToShow;
        }
      }

      /// <summary>
      /// Get the result the visible form and passes back to the PostWatcher.
      /// </summary>
      public Object FormResult
      {
        get
        {
          // Stays null until a handler sets it, so a null result means no handler stored one.
          return _formResult;
        }
        set
        {
          _formResult = value;
        }
      }
    }

    public class PFWCheckFolderCompletedArgs : System.EventArgs
    {
      Boolean m_bProcessed = false;
      /// <summary>
      /// The only constructor overwrites both fields, so these initial values, -1 included, are
      /// never seen by readers of the properties.
      /// </summary>
      Int32 m_nItemsToProcess = -1;

      internal PFWCheckFolderCompletedArgs(Boolean bProcessed, Int32 nItemsToProcess)
      {
        m_bProcessed = bProcessed;
        m_nItemsToProcess = nItemsToProcess;
      }
    
      public Boolean BatchProcessed
      {
        get
        {
          return m_bProcessed;
        }
      }

      public Int32 ItemsToProcess
      {
        get
        {
          return m_nItemsToProcess;
        }
      }
    }
    }
}
