/*
 * Animates a dropped coin or gold chest: it grows from a tenth of full scale, spins unless it is a
 * chest, and bobs up and back. After two seconds it bursts into particles, spawns a floating
 * amount label, credits gold and removes itself. Start picks the visible child model and fixes the
 * bob endpoints, while Update times every step from one shared counter.
 */
using UnityEngine;

public class CoinDropManager : MonoBehaviour {

    public bool isBoss;
    public bool isChest;
    public bool isSkillActive;

    public double coinAmt;
    float spawnCounter;

    Vector3 start;
    Vector3 target;

    public GameObject explodeParticlesSmall, explodeParticlesBig;

    public CoinDroppedText textToSpawn;

    // Use this for initialization
    void Start () {
        gameObject.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);

        GameObject coin = gameObject.transform.FindChild("CoinPrefab").gameObject;
        GameObject chest = gameObject.transform.FindChild("Gold Chest").gameObject;

        // Both named children must exist under this object, and only one of them stays active.
        if(isChest == false)
        {
            coin.SetActive(true);
            chest.SetActive(false);
        } else
        {
            coin.SetActive(false);
            chest.SetActive(true);
        }

        start = gameObject.transform.localPosition;
        target = gameObject.transform.localPosition + new Vector3(0, 0.5f, 0);
    }
	
	// Update is called once per frame
	void Update () {
        spawnCounter += Time.deltaTime;
        // Once two seconds have passed, the drop resolves, and any one of the boss, chest or skill
        // flags selects the larger burst.
        if(spawnCounter >= 2.0f)
        {
            GameObject particles;

            if(isBoss == false && isChest == false && isSkillActive == false)
            {
                particles = Instantiate(explodeParticlesSmall);
            } else
            {
                particles = Instantiate(explodeParticlesBig);
            }

            ParticleSystem ps = particles.GetComponent<ParticleSystem>();
            ps.transform.position = gameObject.transform.localPosition + new Vector3(0, 0.25f, 0);
            ps.Play();
            Destroy(particles, 0.5f);

            SoundManager.Instance.playCoin();
            CoinDroppedText txt = Instantiate(textToSpawn, gameObject.transform.position, Quaternion.identity);
            txt.coinAmt = coinAmt;
            // Label size starts at 0.25 and is multiplied by 1.33 for each flag set, so a boss
            // chest with the skill active gets about 0.59.
            float charSize = 0.25f;

            if(isBoss == true)
            {
                charSize *= 1.33f;
            }

            if (isChest == true)
            {
                GameManager.Instance.achChestsFound++;
                if(GameManager.Instance.mission2Title == "chests")
                {
                    GameManager.Instance.mission2Value1++;
                }
                SoundManager.Instance.playChest();
                charSize *= 1.33f;
            }

            if(isSkillActive == true)
            {
                charSize *= 1.33f;
            }

            txt.charSize = charSize;

            // Gold is credited only while the prestige timer is exactly zero, but the sounds,
            // label and counters happen either way.
            if (PlayManager.Instance.prestigeTimer == 0.0f)
            {
                GameManager.Instance.goldAmt += coinAmt;
                GameManager.Instance.totalGoldEarned += coinAmt;
            }


            // Destroy takes effect at the end of the frame, so the movement and scaling below
            // still run once more.
            Destroy(gameObject);
        }

        // After 0.2 seconds, the object moves 0.075 units per frame toward target, and on arrival
        // target becomes start, so it rises once, returns and then rests.
        if(spawnCounter >= 0.2f)
        {
            Vector3 currentPos = gameObject.transform.position;

            if (currentPos != target)
            {
                transform.position = Vector3.MoveTowards(currentPos, target, 0.075f);
            }
            else
            {
                target = start;
            }
        }

        //lerp scale gradually
        gameObject.transform.localScale = Vector3.Lerp(gameObject.transform.localScale, new Vector3(1, 1, 1), 5.0f * Time.deltaTime);

        // Chests do not spin, while other drops turn 125 degrees per second about world up.
        if(isChest == false)
            gameObject.transform.Rotate(Vector3.up * Time.deltaTime * 125, Space.World);
    }
}
