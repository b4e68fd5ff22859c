/*
 * Holds five puzzle components disabled until the shared stage counter in InetractController
 * reaches 2, then enables them all and sets fin on soldatbool; nothing here turns them off again.
 */
using UnityEngine;

public class ActiveEgnime : MonoBehaviour
{
    public InetractController InetractControl;
    public EgnimeSoeur egnimeSoeur;
    public ForgeSoeur forgeSoeur;
    public Soldat2 soldat2;
    public EpeeSoldat epeeSoldat;
    public CleEsclave egnimeEsclave;
    public EpeeSoldat soldatbool;
    // Start is called before the first frame update
    void Start()
    {
        // Start disables them so they do nothing before stage 2.
        egnimeSoeur.enabled = false;
        forgeSoeur.enabled = false;
        egnimeEsclave.enabled = false;
        epeeSoldat.enabled = false;
        soldat2.enabled = false;
    }
    void Update()
    {
        // Rechecked every frame, so the enables and fin repeat while the stage stays 2.
        if (InetractControl.InetractControl == 2)
        {
            egnimeSoeur.enabled = true;
            forgeSoeur.enabled = true;
            egnimeEsclave.enabled = true;
            epeeSoldat.enabled = true;
            soldat2.enabled = true;
            soldatbool.fin = true;
        }
    }
}
