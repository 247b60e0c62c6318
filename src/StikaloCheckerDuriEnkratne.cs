/// <summary>
/// Opens a door once, when its Stikalo is first seen pressed and nothing is animating, playing
/// "odpriDuri" and VRATA_ON. odprto is never reset, so the door stays open after the switch is
/// released.
/// </summary>
[System.Serializable]
public class StikaloCheckerDuriEnkratne : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject kStikalo;
    private Stikalo kStikaloSkripta;
    private bool odprto;
    private AudioKontroler kAudio;
    public virtual void Start() {
        this.kStikaloSkripta = ((Stikalo)(this.kStikalo.GetComponent("Stikalo")));
        this.kAudio = ((AudioKontroler)(UnityEngine.GameObject.Find("AudioKontroler").GetComponent("AudioKontroler")));
    }
    public virtual void Update() {
        this.PreverjajStanjeStikala();
    }
    private void PreverjajStanjeStikala() {
        if ((this.kStikaloSkripta.stanjeStikala && this.odprto == false) && this.animation.isPlaying == false) {
            this.animation.Play("odpriDuri");
            this.odprto = true;
            this.kAudio.Predvajaj(this.kAudio.VRATA_ON);
        }
    }
}
