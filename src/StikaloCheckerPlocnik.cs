/// <summary>
/// Runs or freezes the animation clip named by ImeAnimacije according to the linked Stikalo: speed
/// 1 while pressed, 0 while released. It changes only speed, so the clip must already be playing to
/// move.
/// </summary>
[System.Serializable]
public class StikaloCheckerPlocnik : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject kStikalo;
    private Stikalo kStikaloSkripta;
    public string ImeAnimacije;
    public virtual void Start() {
        this.kStikaloSkripta = ((Stikalo)(this.kStikalo.GetComponent("Stikalo")));
    }
    public virtual void Update() {
        this.PreverjajStanjeStikala();
    }
    private void PreverjajStanjeStikala() {
        if (this.kStikaloSkripta.stanjeStikala) {
            this.animation[ImeAnimacije].speed = 1F;
        }
        else {
            this.animation[ImeAnimacije].speed = 0;
        }
    }
}
