/// <summary>
/// Opens and closes a door from a Stikalo: pressed plays "odpriDuri" with VRATA_ON, released plays
/// "zapriDuri" with VRATA_OFF. odprto records which of the two clips was started last.
/// </summary>
[System.Serializable]
public class StikaloCheckerDuri : UnityEngine.MonoBehaviour {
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
    /// <summary>
    /// No clip starts while another is playing, so a switch released mid-opening waits for
    /// "odpriDuri" to finish and then closes. "zapriDuri" is the clip that SpicVrata watches for.
    /// </summary>
    private void PreverjajStanjeStikala() {
        if (this.kStikaloSkripta.stanjeStikala) {
            if (this.odprto == false && this.animation.isPlaying == false) {
                this.animation.Play("odpriDuri");
                this.odprto = true;
                this.kAudio.Predvajaj(this.kAudio.VRATA_ON);
            }
        }
        else {
            if (this.odprto && this.animation.isPlaying == false) {
                this.animation.Play("zapriDuri");
                this.odprto = false;
                this.kAudio.Predvajaj(this.kAudio.VRATA_OFF);
            }
        }
    }
}
