/// <summary>
/// Switches on the LineRenderers on OddajnikE/Zunaj and OddajnikE/Noter when the linked Stikalo is
/// pressed; nothing here turns them off again, so they stay on after release.
/// </summary>
[System.Serializable]
public class StikaloCheckerElektrika91 : UnityEngine.MonoBehaviour {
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
        // Repeats both child lookups and writes on every frame that the switch is held.
        if (this.kStikaloSkripta.stanjeStikala) {
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Zunaj").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = true;
            ((UnityEngine.LineRenderer)(this.transform.FindChild("OddajnikE").FindChild("Noter").GetComponent(typeof(UnityEngine.LineRenderer)))).enabled = true;
        }
    }
}
