/// <summary>
/// Plays this object's default animation once, the first time the linked Stikalo is seen pressed.
/// greGor latches true and is never reset, so a later release and press do not replay it.
/// </summary>
[System.Serializable]
public class StikaloCheckerStolp1 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject kStikalo;
    private Stikalo kStikaloSkripta;
    private bool greGor;
    public virtual void Start() {
        this.kStikaloSkripta = ((Stikalo)(this.kStikalo.GetComponent("Stikalo")));
    }
    public virtual void Update() {
        this.PreverjajStanjeStikala();
    }
    private void PreverjajStanjeStikala() {
        if (this.kStikaloSkripta.stanjeStikala) {
            if (this.greGor == false) {
                this.greGor = true;
                this.animation.Play();
            }
        }
    }
}
