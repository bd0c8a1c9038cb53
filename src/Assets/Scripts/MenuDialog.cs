/*
 * Activates the dialog object only while the named condition global is unset, then sets it to done
 * and saves the globals so later calls skip it.
 */
using UnityEngine;

public class MenuDialog : MonoBehaviour 
{
    public SequentialEventManager mySingleDialog;
    public string condition;
    public GameManager manager;
    public void DoMyDialog()
    {
        if(manager==null)
        {
            manager=GameManager.Instance;
        }
        if(!manager.Globals.HasGlobal(condition))
        {
            mySingleDialog.gameObject.SetActive(true);
            manager.Globals.SetGlobal(condition,"done");
            manager.Globals.SaveGlobals();
        }
            
    }
    
    
}
