/// <summary>
/// Polls the Stikalo on kStikalo each frame and, while it is pressed, starts this object's default
/// animation whenever none is playing, so the clip repeats for as long as the switch stays down.
/// </summary>
[System.Serializable]
public class StikaloCheckerBat : UnityEngine.MonoBehaviour {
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
        if (this.kStikaloSkripta.stanjeStikala) {
            if (this.animation.isPlaying == false) {
                this.animation.Play();
            }
        }
    }
}
