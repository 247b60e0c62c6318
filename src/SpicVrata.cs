/// <summary>
/// Kills the player when a door closes on them: while the Animation on this object's grandparent
/// plays the clip "zapriDuri", contact from Glava, Noge or GlavaOkvir starts the death sequence,
/// unless GlobalneSpremenljivke.jePavza is set. The sequence plays SMRT, pushes kNoge and kGlava
/// along the axis picked by stanje, hides kNoge, turns off their collisions and colliders, starts
/// the "smrt", "glavaMrtev" and "konec" animations, and writes mrtev, dovoljenjeRotacije and stanje
/// back into the shared GlobalneSpremenljivke. Start must run first, since both trigger handlers
/// use the references it caches. A Skatla entering the trigger stops the grandparent's animation
/// instead.
/// </summary>
[System.Serializable]
public class SpicVrata : UnityEngine.MonoBehaviour {
    private GlobalneSpremenljivke kGlobalneSpremenljivke;
    private AudioKontroler kAudio;
    private UnityEngine.GameObject kGlava;
    private UnityEngine.GameObject kNoge;
    private UnityEngine.GameObject kIgralnaPovrsina;
    private UnityEngine.GameObject kTema;
    public virtual void Start() {
        // Every reference is found by scene object name, so objects named GlobalneSpremenljivke,
        // AudioKontroler, Glava, Noge, Tema and IgralnaPovrsina must exist when Start runs, or the
        // trigger handlers fail on a null reference.
        this.kGlobalneSpremenljivke = ((GlobalneSpremenljivke)(UnityEngine.GameObject.Find("GlobalneSpremenljivke").GetComponent("GlobalneSpremenljivke")));
        this.kAudio = ((AudioKontroler)(UnityEngine.GameObject.Find("AudioKontroler").GetComponent("AudioKontroler")));
        this.kGlava = UnityEngine.GameObject.Find("Glava");
        this.kNoge = UnityEngine.GameObject.Find("Noge");
        this.kTema = UnityEngine.GameObject.Find("Tema");
        this.kIgralnaPovrsina = UnityEngine.GameObject.Find("IgralnaPovrsina");
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        // The script sits two levels below the object whose Animation plays the door clips;
        // stopping it freezes that animation where it is, so the "zapriDuri" check below is then
        // false.
        if (other.gameObject.name == "Skatla") {
            this.transform.parent.parent.animation.Stop();
        }
        if ((other.gameObject.name == "Glava" || other.gameObject.name == "Noge") || other.gameObject.name == "GlavaOkvir") {
            // Contact counts only while the closing clip is running; once it has stopped or
            // finished, an overlap does nothing.
            if (this.transform.parent.parent.animation.IsPlaying("zapriDuri")) {
                // A pause returns before any state is touched, so nothing is half applied.
                if (this.kGlobalneSpremenljivke.jePavza) {
                    return ;
                }
                this.kAudio.Predvajaj(this.kAudio.SMRT);
                this.kGlobalneSpremenljivke.mrtev = true;
                // stanje 1 to 4 picks the push axis: 1 gives +Y, 2 gives +X, 3 gives -Y, 4 gives
                // -X, each 5000 units. For example, stanje 3 sends both kNoge and kGlava along (0,
                // -5000, 0); any other value applies no force.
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
                // Setting stanje to 5 after the pushes means any later pass through this code
                // matches none of the four push branches and adds no further force.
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
    /// <summary>
    /// Repeats the OnTriggerEnter check on every physics step of an overlap, so a player already
    /// inside the trigger when the closing clip starts is still caught; OnTriggerEnter alone misses
    /// that case because its contact began earlier.
    /// </summary>
    public virtual void OnTriggerStay(UnityEngine.Collider other) {
        if ((other.gameObject.name == "Glava" || other.gameObject.name == "Noge") || other.gameObject.name == "GlavaOkvir") {
            if (this.transform.parent.parent.animation.IsPlaying("zapriDuri")) {
                if (this.kGlobalneSpremenljivke.jePavza) {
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
}
