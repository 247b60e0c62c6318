/// <summary>
/// Kills the player when Glava, NogePodaljsek or GlavaOkvir overlaps this trigger, using the same
/// sequence as SpicVrata: the SMRT sound, a 5000-unit push on kNoge and kGlava along the axis
/// chosen by stanje 1 to 4, then stanje 5, a hidden kNoge, disabled collisions and colliders, the
/// "smrt", "glavaMrtev" and "konec" animations, and mrtev set in GlobalneSpremenljivke. Only
/// OnTriggerStay is handled, so the check runs on every physics step of an overlap. The references
/// that Start finds by name must exist first.
/// </summary>
[System.Serializable]
public class Spici : UnityEngine.MonoBehaviour {
    private GlobalneSpremenljivke kGlobalneSpremenljivke;
    private AudioKontroler kAudio;
    private UnityEngine.GameObject kGlava;
    private UnityEngine.GameObject kNoge;
    private UnityEngine.GameObject kIgralnaPovrsina;
    private UnityEngine.GameObject kTema;
    public virtual void Start() {
        this.kGlobalneSpremenljivke = ((GlobalneSpremenljivke)(UnityEngine.GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke")));
        this.kAudio = ((AudioKontroler)(UnityEngine.GameObject.Find("AudioKontroler").GetComponent("AudioKontroler")));
        this.kIgralnaPovrsina = UnityEngine.GameObject.Find("IgralnaPovrsina");
        this.kGlava = UnityEngine.GameObject.Find("Glava");
        this.kNoge = UnityEngine.GameObject.Find("Noge");
        this.kTema = UnityEngine.GameObject.Find("Tema");
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerStay(UnityEngine.Collider other) {
        if ((other.gameObject.name == "Glava" || other.gameObject.name == "NogePodaljsek") || other.gameObject.name == "GlavaOkvir") {
            // Because && binds tighter than ||, this returns when paused, and also when
            // trenutnoSeVrti is true or dovoljenjeSmrti is false, but only for objects not named
            // SpicPremikanje or SpicastaKroglaCollider. Example: with trenutnoSeVrti true, an
            // object named Spic returns here, while SpicPremikanje falls through and kills.
            if ((this.kGlobalneSpremenljivke.jePavza) || ((this.kGlobalneSpremenljivke.trenutnoSeVrti && this.gameObject.name != "SpicPremikanje") && (this.gameObject.name != "SpicastaKroglaCollider")) || (!this.kGlobalneSpremenljivke.dovoljenjeSmrti && this.gameObject.name != "SpicPremikanje") && (this.gameObject.name != "SpicastaKroglaCollider")) {
                return ;
            }
            this.kAudio.Predvajaj(this.kAudio.SMRT);
            this.kGlobalneSpremenljivke.mrtev = true;
            if (this.kGlobalneSpremenljivke.stanje == 1) {
                this.kNoge.rigidbody.AddForce(0, 5000, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 2) {
                this.kNoge.rigidbody.AddForce(5000, 0, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 3) {
                this.kNoge.rigidbody.AddForce(0, -5000, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 4) {
                this.kNoge.rigidbody.AddForce(-5000, 0, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 1) {
                this.kGlava.rigidbody.AddForce(0, 5000, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 2) {
                this.kGlava.rigidbody.AddForce(5000, 0, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 3) {
                this.kGlava.rigidbody.AddForce(0, -5000, 0);
            }
            if (this.kGlobalneSpremenljivke.stanje == 4) {
                this.kGlava.rigidbody.AddForce(-5000, 0, 0);
            }
            this.kNoge.renderer.enabled = false;
            this.kGlobalneSpremenljivke.dovoljenjeRotacije = false;
            // stanje 5 matches none of the push branches, so a repeat pass on a later step adds no
            // force.
            this.kGlobalneSpremenljivke.stanje = 5;
            this.kNoge.rigidbody.detectCollisions = false;
            this.kGlava.rigidbody.detectCollisions = false;
            this.kIgralnaPovrsina.animation.Play("smrt");
            this.kGlava.animation.Play("glavaMrtev");
            this.kTema.animation.Play("konec");
            this.kNoge.collider.enabled = false;
            this.kGlava.collider.enabled = false;
            this.kGlobalneSpremenljivke.mrtev = true;
        }
    }
}
