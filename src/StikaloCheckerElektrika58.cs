/// <summary>
/// Switches off the LineRenderers on OddajnikE/Zunaj and OddajnikE/Noter once the linked Stikalo is
/// pressed; nothing here turns them back on, so they stay off after release.
/// </summary>
[System.Serializable]
public class StikaloCheckerElektrika58 : UnityEngine.MonoBehaviour {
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
        // Runs on every pressed frame and repeats both child lookups each time.
        if (this.kStikaloSkripta.stanjeStikala) {
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = false;
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Noter").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = false;
        }
    }
}
