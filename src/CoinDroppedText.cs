/*
 * Shows a floating "+amount" label that rises toward a point one unit up and removes itself after
 * one second.
 */
using UnityEngine;

public class CoinDroppedText : MonoBehaviour
{

    float spawnCounter;

    public double coinAmt;
    public float charSize;

    Vector3 start;
    Vector3 target;

    // Use this for initialization
    void Start()
    {
        // Start reads coinAmt and charSize, so values a spawner sets right after Instantiate are
        // in place before the first frame.
        target = gameObject.transform.localPosition + new Vector3(0, 1, 0);
        TextMesh t = gameObject.GetComponent<TextMesh>();
        t.text = "+" + UIManager.Instance.convertDoubleToString(coinAmt);
        t.characterSize = charSize;
    }

    // Update is called once per frame
    void Update()
    {
        spawnCounter += Time.deltaTime;
        if (spawnCounter >= 1.0f)
        {
            Destroy(gameObject);
        }

        Vector3 currentPos = gameObject.transform.position;
        if (currentPos != target)
        {
            transform.position = Vector3.MoveTowards(currentPos, target, 0.025f);
        }
    }
}
