/// <summary>
/// Plays this object's default animation a single time when the linked Stikalo is first pressed.
/// The greGor latch is never cleared, so later presses leave the clip alone.
/// </summary>
[System.Serializable]
public class StikaloCheckerStolp3 : UnityEngine.MonoBehaviour {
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
