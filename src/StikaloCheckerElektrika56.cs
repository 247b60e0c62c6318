/// <summary>
/// Turns the two LineRenderers under OddajnikE, on the children Zunaj and Noter, off while the
/// linked Stikalo is pressed and back on when it is released.
/// </summary>
[System.Serializable]
public class StikaloCheckerElektrika56 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject kStikalo;
    private Stikalo kStikaloSkripta;
    private bool odprto;
    public virtual void Start() {
        this.kStikaloSkripta = ((Stikalo)(this.kStikalo.GetComponent("Stikalo")));
    }
    public virtual void Update() {
        this.PreverjajStanjeStikala();
    }
    private void PreverjajStanjeStikala() {
        // Both renderers are looked up by child path every frame. OddajnikE/Zunaj and
        // OddajnikE/Noter must exist and carry a LineRenderer, or setting enabled throws on null.
        if (this.kStikaloSkripta.stanjeStikala) {
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = false;
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Noter").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = false;
        }
        else {
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = true;
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Noter").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = true;
        }
    }
}
