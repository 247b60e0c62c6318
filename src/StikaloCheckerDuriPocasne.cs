/// <summary>
/// Works like StikaloCheckerDuri, except that it opens with the "odpriDuriPocasi" clip; closing
/// still uses "zapriDuri". odprto records the clip started last, and each change plays VRATA_ON or
/// VRATA_OFF.
/// </summary>
[System.Serializable]
public class StikaloCheckerDuriPocasne : UnityEngine.MonoBehaviour {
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
    /// A change waits until the current clip ends, so a release during the slow opening closes the
    /// door only after that opening has finished.
    /// </summary>
    private void PreverjajStanjeStikala() {
        if (this.kStikaloSkripta.stanjeStikala) {
            if (this.odprto == false && this.animation.isPlaying == false) {
                this.animation.Play("odpriDuriPocasi");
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
