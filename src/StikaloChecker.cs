/// <summary>
/// Caches the Stikalo component of the assigned kStikalo object in Start and reads its
/// stanjeStikala flag every frame through PreverjajStanjeStikala.
/// </summary>
[System.Serializable]
public class StikaloChecker : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject kStikalo;
    private Stikalo kStikaloSkripta;
    public virtual void Start() {
        this.kStikaloSkripta = ((Stikalo)(this.kStikalo.GetComponent("Stikalo")));
    }
    public virtual void Update() {
        this.PreverjajStanjeStikala();
    }
    private void PreverjajStanjeStikala() {
        if (this.kStikaloSkripta.stanjeStikala) {
        }
    }
}
