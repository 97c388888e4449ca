/*
 * Keeps a catalogue of coin formations and places one in the scene on request, taking the objects
 * from an object pool. Start caches the pool singleton, then InitiateStacks fills the stacks list
 * once with templates. Each template is a StackType tag plus a list of coin offsets and, for some,
 * diamond offsets, all measured from an anchor point. Both SpawnCoins overloads put the anchor at
 * a random x between -2.5 and 2.5 and at heightY above the rocket's height, look up the template
 * by type and spawn one pooled object per offset with its Rigidbody2D velocity set to (0, velY).
 * SpawnCoins relies on Start having run first, because objectPooler and stacks are only assigned
 * there.
 */
using UnityEngine;

/// <summary>
/// As a MonoBehaviour, Unity calls Start on it once before its first FixedUpdate. The catalogue
/// built then is reused by every SpawnCoins call rather than rebuilt.
/// </summary>
public class CoinSpawner : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Start. Both spawn overloads call SpawnFromPool on it, so a spawn before
    /// Start would dereference null.
    /// </summary>
    private ObjectPooler objectPooler;
    /// <summary>
    /// Template catalogue, rebuilt from scratch in InitiateStacks in a fixed order that the
    /// trailing number comments count from 1, so entry n sits at index n - 1. Lookups go by type
    /// through List.Find, which returns the first match, so list order only matters if two entries
    /// share a StackType. The field is public, but Start assigns a fresh list, so anything placed
    /// in it earlier is discarded.
    /// </summary>
    public System.Collections.Generic.List<Stack> stacks;
    /// <summary>
    /// Anchor coordinates, written only by the array overload of SpawnCoins. The single-type
    /// overload declares locals with the same names that hide these fields, so it never changes
    /// them.
    /// </summary>
    float x;
    float y;
    /// <summary>
    /// Type drawn most recently by the array overload. The single-type overload does not update it,
    /// so after such a call it still names the earlier random choice.
    /// </summary>
    private StackType currentStackType;
    /// <summary>
    /// Template found by the latest SpawnCoins call. Both overloads share it and overwrite it on
    /// each call. After a call whose type has no template it is null, and that call throws before
    /// spawning anything.
    /// </summary>
    private Stack stack;
    /// <summary>
    /// Last coin and last diamond taken from the pool. They are overwritten on each loop step, so
    /// after a spawn they hold the final object of each kind. The diamond field keeps an older
    /// object when the template has no diamonds.
    /// </summary>
    private GameObject coin;
    private GameObject diamond;

    /// <summary>
    /// Fetches the pool before building the catalogue. Both must be in place before the first
    /// SpawnCoins call, because neither is assigned anywhere else.
    /// </summary>
    void Start()
    {
        // If ObjectPooler.Instance is still unset when this Start runs, objectPooler stays null
        // and every later spawn throws.
        objectPooler = ObjectPooler.Instance;
        InitiateStacks();
    }

    /// <summary>
    /// Builds every template by hand. Offsets are in world units relative to the spawn anchor, with
    /// x horizontal and y vertical. Two spacings recur. Straight grids step 0.4 in both x and y.
    /// Staggered rows step 0.35 in y and shift 0.2 in x, which keeps diagonal neighbours about 0.4
    /// apart as well (0.2² + 0.35² = 0.1625, root about 0.403). Most shapes start at y 0 and grow
    /// upward; those that use negative y are centred on the anchor instead.
    /// </summary>
    void InitiateStacks()
    {
        // A new list each time, so running this again replaces the catalogue instead of appending
        // a second copy of every type.
        stacks = new System.Collections.Generic.List<Stack>();

        //triangle
        Stack st2 = new Stack(StackType.Triangle3);
        // Triangle3 has two coins 0.4 apart on the anchor row and one centred 0.35 above them.
        // Triangle3u below uses the same three points flipped top to bottom, with the single coin
        // on the anchor.
        st2.positions.Add(new Vector2(-0.2f, 0f));
        st2.positions.Add(new Vector2(0.2f, 0f));
        st2.positions.Add(new Vector2(0f, 0.35f));
        stacks.Add(st2);//1
        // Inverted three-coin triangle: the pair is at y 0.35 and the single coin sits on the
        // anchor.
        Stack st2u = new Stack(StackType.Triangle3u);
        st2u.positions.Add(new Vector2(-0.2f, 0.35f));
        st2u.positions.Add(new Vector2(0.2f, 0.35f));
        st2u.positions.Add(new Vector2(0f, 0f));
        stacks.Add(st2u);//2
        // Triangle6 has rows of three, two and one coins at y 0, 0.35 and 0.7, each row shifted
        // 0.2 inward. The u variant puts the three-coin row at 0.7 and the single coin on the
        // anchor.
        Stack st3 = new Stack(StackType.Triangle6);
        st3.positions.Add(new Vector2(-0.4f, 0f));
        st3.positions.Add(new Vector2(-0f, 0f));
        st3.positions.Add(new Vector2(0.4f, 0f));
        st3.positions.Add(new Vector2(-0.2f, 0.35f));
        st3.positions.Add(new Vector2(0.2f, 0.35f));
        st3.positions.Add(new Vector2(0f, 0.7f));
        stacks.Add(st3);//3
        Stack st3u = new Stack(StackType.Triangle6u);
        st3u.positions.Add(new Vector2(-0.4f, 0.7f));
        st3u.positions.Add(new Vector2(-0f, 0.7f));
        st3u.positions.Add(new Vector2(0.4f, 0.7f));
        st3u.positions.Add(new Vector2(-0.2f, 0.35f));
        st3u.positions.Add(new Vector2(0.2f, 0.35f));
        st3u.positions.Add(new Vector2(0f, 0f));
        stacks.Add(st3u);//4
        // Triangle9 is the outline of a four-row triangle. The bottom row has x ±0.2 and ±0.6,
        // then come pairs at ±0.4 and ±0.2, then the apex at 1.05. The middle point (0, 0.35) is
        // left out, which is how it differs from Triangle10.
        Stack st4 = new Stack(StackType.Triangle9);
        st4.positions.Add(new Vector2(-0.2f, 0f));
        st4.positions.Add(new Vector2(0.2f, 0f));
        st4.positions.Add(new Vector2(-0.6f, 0f));
        st4.positions.Add(new Vector2(0.6f, 0f));
        st4.positions.Add(new Vector2(-0.4f, 0.35f));
        st4.positions.Add(new Vector2(0.4f, 0.35f));
        st4.positions.Add(new Vector2(-0.2f, 0.7f));
        st4.positions.Add(new Vector2(0.2f, 0.7f));
        st4.positions.Add(new Vector2(0f, 1.05f));
        stacks.Add(st4);//5
        // Triangle9u mirrors Triangle9 top to bottom: single coin on the anchor, wide row at 1.05,
        // with the gap moved to (0, 0.7).
        Stack st4u = new Stack(StackType.Triangle9u);
        st4u.positions.Add(new Vector2(0f, 0f));
        st4u.positions.Add(new Vector2(-0.2f, 0.35f));
        st4u.positions.Add(new Vector2(0.2f, 0.35f));
        st4u.positions.Add(new Vector2(-0.4f, 0.7f));
        st4u.positions.Add(new Vector2(0.4f, 0.7f));
        st4u.positions.Add(new Vector2(-0.2f, 1.05f));
        st4u.positions.Add(new Vector2(0.2f, 1.05f));
        st4u.positions.Add(new Vector2(-0.6f, 1.05f));
        st4u.positions.Add(new Vector2(0.6f, 1.05f));
        stacks.Add(st4u);//6
        // Triangle10 fills the same four rows completely, including (0, 0.35). Points are not
        // listed row by row; SpawnCoins takes them in list order, and that order only decides
        // which object ends up held in the coin field.
        Stack st5 = new Stack(StackType.Triangle10);
        st5.positions.Add(new Vector2(-0.2f, 0f));
        st5.positions.Add(new Vector2(0.2f, 0f));
        st5.positions.Add(new Vector2(-0.6f, 0f));
        st5.positions.Add(new Vector2(0.6f, 0f));
        st5.positions.Add(new Vector2(-0.4f, 0.35f));
        st5.positions.Add(new Vector2(-0f, 0.35f));
        st5.positions.Add(new Vector2(0.4f, 0.35f));
        st5.positions.Add(new Vector2(-0.2f, 0.7f));
        st5.positions.Add(new Vector2(0.2f, 0.7f));
        st5.positions.Add(new Vector2(0f, 1.05f));
        stacks.Add(st5);//7
        // Triangle10u is the mirror of Triangle10, with the single coin on the anchor and the
        // four-coin row at 1.05.
        Stack st5u = new Stack(StackType.Triangle10u);
        st5u.positions.Add(new Vector2(0f, 0f));
        st5u.positions.Add(new Vector2(-0.2f, 0.35f));
        st5u.positions.Add(new Vector2(0.2f, 0.35f));
        st5u.positions.Add(new Vector2(-0.4f, 0.7f));
        st5u.positions.Add(new Vector2(-0f, 0.7f));
        st5u.positions.Add(new Vector2(0.4f, 0.7f));
        st5u.positions.Add(new Vector2(-0.2f, 1.05f));
        st5u.positions.Add(new Vector2(0.2f, 1.05f));
        st5u.positions.Add(new Vector2(-0.6f, 1.05f));
        st5u.positions.Add(new Vector2(0.6f, 1.05f));
        stacks.Add(st5u);//8

        //arrow
        Stack st6 = new Stack(StackType.Arrow7);
        // Arrow7 is a vertical line of three coins at x 0 (y 0, 0.4, 0.8) with two arms rising
        // outward from its base. Each arm steps 0.35 sideways and 0.2 up, ending at (±0.7, 0.4).
        st6.positions.Add(new Vector2(-0.35f, 0.2f));
        st6.positions.Add(new Vector2(-0.7f, 0.4f));
        st6.positions.Add(new Vector2(-0f, 0f));
        st6.positions.Add(new Vector2(0f, 0.4f));
        st6.positions.Add(new Vector2(0f, 0.8f));
        st6.positions.Add(new Vector2(0.35f, 0.2f));
        st6.positions.Add(new Vector2(0.7f, 0.4f));
        stacks.Add(st6);//9
        // Arrow3x1 is a five-coin chevron. Its open ends are at (±0.4, 0), and it closes in 0.2
        // steps to a point at (0, 0.7).
        Stack st6u1 = new Stack(StackType.Arrow3x1);
        st6u1.positions.Add(new Vector2(-0.4f, 0f));
        st6u1.positions.Add(new Vector2(0.4f, 0f));
        st6u1.positions.Add(new Vector2(-0.2f, 0.35f));
        st6u1.positions.Add(new Vector2(0.2f, 0.35f));
        st6u1.positions.Add(new Vector2(0f, 0.7f));
        stacks.Add(st6u1);//10
        // Arrow1x3 is the same chevron upside down: ends at (±0.4, 0.7), point on the anchor.
        Stack st6u2 = new Stack(StackType.Arrow1x3);
        st6u2.positions.Add(new Vector2(-0.4f, 0.7f));
        st6u2.positions.Add(new Vector2(0.4f, 0.7f));
        st6u2.positions.Add(new Vector2(-0.2f, 0.35f));
        st6u2.positions.Add(new Vector2(0.2f, 0.35f));
        st6u2.positions.Add(new Vector2(0f, 0f));
        stacks.Add(st6u2);//11
        // Arrow4x1 adds one more row to the chevron: ends at (±0.6, 0), point at (0, 1.05).
        // Arrow1x4 below flips it so the point is on the anchor.
        Stack st7 = new Stack(StackType.Arrow4x1);
        st7.positions.Add(new Vector2(-0.6f, 0f));
        st7.positions.Add(new Vector2(0.6f, 0f));
        st7.positions.Add(new Vector2(-0.4f, 0.35f));
        st7.positions.Add(new Vector2(0.4f, 0.35f));
        st7.positions.Add(new Vector2(-0.2f, 0.7f));
        st7.positions.Add(new Vector2(0.2f, 0.7f));
        st7.positions.Add(new Vector2(0f, 1.05f));
        stacks.Add(st7);//12
        Stack st7u = new Stack(StackType.Arrow1x4);
        st7u.positions.Add(new Vector2(-0.6f, 1.05f));
        st7u.positions.Add(new Vector2(0.6f, 1.05f));
        st7u.positions.Add(new Vector2(-0.4f, 0.7f));
        st7u.positions.Add(new Vector2(0.4f, 0.7f));
        st7u.positions.Add(new Vector2(-0.2f, 0.35f));
        st7u.positions.Add(new Vector2(0.2f, 0.35f));
        st7u.positions.Add(new Vector2(0f, 0f));
        stacks.Add(st7u);//13

        //rect
        Stack st8 = new Stack(StackType.Rectangle1x1);
        // Plain NxM rectangle types use the 0.4 grid. Types ending in r, l or z use 0.35 rows with
        // each row shifted sideways, giving slanted or zigzag columns. Rectangle1x1 is a single
        // coin exactly on the anchor.
        st8.positions.Add(new Vector2(-0f, 0f));
        stacks.Add(st8);//14
        // Rectangle2x1 is a horizontal pair 0.4 apart, centred on the anchor.
        Stack st9 = new Stack(StackType.Rectangle2x1);
        st9.positions.Add(new Vector2(-0.2f, 0f));
        st9.positions.Add(new Vector2(0.2f, 0f));
        stacks.Add(st9);//15
        // Rectangle1x2 is a vertical pair 0.4 apart, rising from the anchor.
        Stack st10 = new Stack(StackType.Rectangle1x2);
        st10.positions.Add(new Vector2(-0f, 0f));
        st10.positions.Add(new Vector2(0f, 0.4f));
        stacks.Add(st10);//16
        // Rectangle1x2r and Rectangle1x2l are two coins one 0.35 row apart. The upper coin is 0.2
        // to the right or left of the lower one, and the pair starts at x -0.1 or 0.1 so it stays
        // centred on x 0.
        Stack st11 = new Stack(StackType.Rectangle1x2r);
        st11.positions.Add(new Vector2(-0.1f, 0f));
        st11.positions.Add(new Vector2(0.1f, 0.35f));
        stacks.Add(st11);//17
        Stack st12 = new Stack(StackType.Rectangle1x2l);
        st12.positions.Add(new Vector2(0.1f, 0f));
        st12.positions.Add(new Vector2(-0.1f, 0.35f));
        stacks.Add(st12);//18
        // Rectangle1x3 is a straight column of three, reaching y 0.8.
        Stack st13 = new Stack(StackType.Rectangle1x3);
        st13.positions.Add(new Vector2(-0f, 0f));
        st13.positions.Add(new Vector2(0f, 0.4f));
        st13.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st13);//19
        // Rectangle1x3r climbs 0.2 to the right on each 0.35 row, from (-0.2, 0) to (0.2, 0.7).
        // Rectangle1x3l is its mirror.
        Stack st14 = new Stack(StackType.Rectangle1x3r);
        st14.positions.Add(new Vector2(-0.2f, 0f));
        st14.positions.Add(new Vector2(0f, 0.35f));
        st14.positions.Add(new Vector2(0.2f, 0.7f));
        stacks.Add(st14);//20
        Stack st15 = new Stack(StackType.Rectangle1x3l);
        st15.positions.Add(new Vector2(0.2f, 0f));
        st15.positions.Add(new Vector2(0f, 0.35f));
        st15.positions.Add(new Vector2(-0.2f, 0.7f));
        stacks.Add(st15);//21
        // Rectangle1x4 is a straight column of four, reaching y 1.2.
        Stack st16 = new Stack(StackType.Rectangle1x4);
        st16.positions.Add(new Vector2(-0f, 0f));
        st16.positions.Add(new Vector2(0f, 0.4f));
        st16.positions.Add(new Vector2(0f, 0.8f));
        st16.positions.Add(new Vector2(0f, 1.2f));
        stacks.Add(st16);//22
        // Rectangle1x4r slants from (-0.3, 0) to (0.3, 1.05) in 0.2 steps. Rectangle1x4l slants
        // the other way.
        Stack st17 = new Stack(StackType.Rectangle1x4r);
        st17.positions.Add(new Vector2(-0.3f, 0f));
        st17.positions.Add(new Vector2(-0.1f, 0.35f));
        st17.positions.Add(new Vector2(0.1f, 0.7f));
        st17.positions.Add(new Vector2(0.3f, 1.05f));
        stacks.Add(st17);//23
        Stack st18 = new Stack(StackType.Rectangle1x4l);
        st18.positions.Add(new Vector2(0.3f, 0f));
        st18.positions.Add(new Vector2(0.1f, 0.35f));
        st18.positions.Add(new Vector2(-0.1f, 0.7f));
        st18.positions.Add(new Vector2(-0.3f, 1.05f));
        stacks.Add(st18);//24
        // Rectangle1x4z alternates between x -0.1 and 0.1 on each 0.35 row, giving a zigzag column
        // of four.
        Stack st19 = new Stack(StackType.Rectangle1x4z);
        st19.positions.Add(new Vector2(-0.1f, 0f));
        st19.positions.Add(new Vector2(0.1f, 0.35f));
        st19.positions.Add(new Vector2(-0.1f, 0.7f));
        st19.positions.Add(new Vector2(0.1f, 1.05f));
        stacks.Add(st19);//25
        // Rectangle1x5 is a straight column of five on the 0.4 step, reaching y 1.6.
        Stack st20 = new Stack(StackType.Rectangle1x5);
        st20.positions.Add(new Vector2(-0f, 0f));
        st20.positions.Add(new Vector2(0f, 0.4f));
        st20.positions.Add(new Vector2(0f, 0.8f));
        st20.positions.Add(new Vector2(0f, 1.2f));
        st20.positions.Add(new Vector2(0f, 1.6f));
        stacks.Add(st20);//26
        // Five-coin zigzag alternating x -0.1 and 0.1 over rows 0 to 1.4.
        Stack st21 = new Stack(StackType.Rectangle1x5z);
        st21.positions.Add(new Vector2(-0.1f, 0f));
        st21.positions.Add(new Vector2(0.1f, 0.35f));
        st21.positions.Add(new Vector2(-0.1f, 0.7f));
        st21.positions.Add(new Vector2(0.1f, 1.05f));
        st21.positions.Add(new Vector2(-0.1f, 1.4f));
        stacks.Add(st21);//27
        Stack st22 = new Stack(StackType.Rectangle1x5l);
        st22.positions.Add(new Vector2(-0.1f, 0f));
        st22.positions.Add(new Vector2(0.1f, 0.35f));
        st22.positions.Add(new Vector2(-0.1f, 0.7f));
        st22.positions.Add(new Vector2(0.1f, 1.05f));
        st22.positions.Add(new Vector2(-0.1f, 1.4f));
        stacks.Add(st22);//28
        Stack st23 = new Stack(StackType.Rectangle1x5r);
        st23.positions.Add(new Vector2(-0.1f, 0f));
        st23.positions.Add(new Vector2(0.1f, 0.35f));
        st23.positions.Add(new Vector2(-0.1f, 0.7f));
        st23.positions.Add(new Vector2(0.1f, 1.05f));
        st23.positions.Add(new Vector2(-0.1f, 1.4f));
        stacks.Add(st23);//29
        // Rectangle2x3 has two columns at x ±0.2 and three rows at y 0, 0.4 and 0.8.
        Stack st24 = new Stack(StackType.Rectangle2x3);
        st24.positions.Add(new Vector2(-0.2f, 0f));
        st24.positions.Add(new Vector2(0.2f, 0f));
        st24.positions.Add(new Vector2(-0.2f, 0.4f));
        st24.positions.Add(new Vector2(0.2f, 0.4f));
        st24.positions.Add(new Vector2(-0.2f, 0.8f));
        st24.positions.Add(new Vector2(0.2f, 0.8f));
        stacks.Add(st24);//30
        // Rectangle2x3l has three pairs 0.4 wide on 0.35 rows, each pair shifted 0.2 right of the
        // one below, so the pair centres run x -0.2, 0, 0.2 from bottom to top.
        Stack st25 = new Stack(StackType.Rectangle2x3l);
        st25.positions.Add(new Vector2(-0.4f, 0f));
        st25.positions.Add(new Vector2(0f, 0f));
        st25.positions.Add(new Vector2(-0.2f, 0.35f));
        st25.positions.Add(new Vector2(0.2f, 0.35f));
        st25.positions.Add(new Vector2(0f, 0.7f));
        st25.positions.Add(new Vector2(0.4f, 0.7f));
        stacks.Add(st25);//31
        // Rectangle2x3r shifts the same pairs to the left instead: centres 0.2, 0, -0.2 from
        // bottom to top.
        Stack st26 = new Stack(StackType.Rectangle2x3r);
        st26.positions.Add(new Vector2(0.4f, 0f));
        st26.positions.Add(new Vector2(0f, 0f));
        st26.positions.Add(new Vector2(-0.2f, 0.35f));
        st26.positions.Add(new Vector2(0.2f, 0.35f));
        st26.positions.Add(new Vector2(0f, 0.7f));
        st26.positions.Add(new Vector2(-0.4f, 0.7f));
        stacks.Add(st26);//32
        // Rectangle2x4 has two columns at x ±0.2 and four rows, reaching y 1.2.
        Stack st27 = new Stack(StackType.Rectangle2x4);
        st27.positions.Add(new Vector2(-0.2f, 0f));
        st27.positions.Add(new Vector2(0.2f, 0f));
        st27.positions.Add(new Vector2(-0.2f, 0.4f));
        st27.positions.Add(new Vector2(0.2f, 0.4f));
        st27.positions.Add(new Vector2(-0.2f, 0.8f));
        st27.positions.Add(new Vector2(0.2f, 0.8f));
        st27.positions.Add(new Vector2(-0.2f, 1.2f));
        st27.positions.Add(new Vector2(0.2f, 1.2f));
        stacks.Add(st27);//33
        // Rectangle2x4r has pair centres -0.3, -0.1, 0.1, 0.3 on rows 0 to 1.05, moving 0.2 right
        // per row. Rectangle2x4l is its mirror.
        Stack st28 = new Stack(StackType.Rectangle2x4r);
        st28.positions.Add(new Vector2(-0.5f, 0f));
        st28.positions.Add(new Vector2(-0.1f, 0f));
        st28.positions.Add(new Vector2(-0.3f, 0.35f));
        st28.positions.Add(new Vector2(0.1f, 0.35f));
        st28.positions.Add(new Vector2(-0.1f, 0.7f));
        st28.positions.Add(new Vector2(0.3f, 0.7f));
        st28.positions.Add(new Vector2(0.1f, 1.05f));
        st28.positions.Add(new Vector2(0.5f, 1.05f));
        stacks.Add(st28);//34
        Stack st29 = new Stack(StackType.Rectangle2x4l);
        st29.positions.Add(new Vector2(0.5f, 0f));
        st29.positions.Add(new Vector2(0.1f, 0f));
        st29.positions.Add(new Vector2(0.3f, 0.35f));
        st29.positions.Add(new Vector2(-0.1f, 0.35f));
        st29.positions.Add(new Vector2(0.1f, 0.7f));
        st29.positions.Add(new Vector2(-0.3f, 0.7f));
        st29.positions.Add(new Vector2(-0.1f, 1.05f));
        st29.positions.Add(new Vector2(-0.5f, 1.05f));
        stacks.Add(st29);//35
        // Rectangle2x4z has pair centres that alternate between x -0.1 and 0.1 on each row instead
        // of drifting one way.
        Stack st30 = new Stack(StackType.Rectangle2x4z);
        st30.positions.Add(new Vector2(-0.3f, 0f));
        st30.positions.Add(new Vector2(0.1f, 0f));
        st30.positions.Add(new Vector2(-0.1f, 0.35f));
        st30.positions.Add(new Vector2(0.3f, 0.35f));
        st30.positions.Add(new Vector2(-0.3f, 0.7f));
        st30.positions.Add(new Vector2(0.1f, 0.7f));
        st30.positions.Add(new Vector2(-0.1f, 1.05f));
        st30.positions.Add(new Vector2(0.3f, 1.05f));
        stacks.Add(st30);//36
        // Rectangle2x5 has two columns of five on the 0.4 grid, reaching y 1.6.
        Stack st31 = new Stack(StackType.Rectangle2x5);
        st31.positions.Add(new Vector2(-0.2f, 0f));
        st31.positions.Add(new Vector2(0.2f, 0f));
        st31.positions.Add(new Vector2(-0.2f, 0.4f));
        st31.positions.Add(new Vector2(0.2f, 0.4f));
        st31.positions.Add(new Vector2(-0.2f, 0.8f));
        st31.positions.Add(new Vector2(0.2f, 0.8f));
        st31.positions.Add(new Vector2(-0.2f, 1.2f));
        st31.positions.Add(new Vector2(0.2f, 1.2f));
        st31.positions.Add(new Vector2(-0.2f, 1.6f));
        st31.positions.Add(new Vector2(0.2f, 1.6f));
        stacks.Add(st31);//37
        // Rectangle2x5r has pair centres from -0.4 to 0.4 in 0.2 steps over rows 0 to 1.4.
        // Rectangle2x5l runs them from 0.4 down to -0.4.
        Stack st32 = new Stack(StackType.Rectangle2x5r);
        st32.positions.Add(new Vector2(-0.6f, 0f));
        st32.positions.Add(new Vector2(-0.2f, 0f));
        st32.positions.Add(new Vector2(-0.4f, 0.35f));
        st32.positions.Add(new Vector2(0f, 0.35f));
        st32.positions.Add(new Vector2(-0.2f, 0.7f));
        st32.positions.Add(new Vector2(0.2f, 0.7f));
        st32.positions.Add(new Vector2(-0f, 1.05f));
        st32.positions.Add(new Vector2(0.4f, 1.05f));
        st32.positions.Add(new Vector2(0.2f, 1.4f));
        st32.positions.Add(new Vector2(0.6f, 1.4f));
        stacks.Add(st32);//38
        Stack st33 = new Stack(StackType.Rectangle2x5l);
        st33.positions.Add(new Vector2(0.6f, 0f));
        st33.positions.Add(new Vector2(0.2f, 0f));
        st33.positions.Add(new Vector2(0.4f, 0.35f));
        st33.positions.Add(new Vector2(0f, 0.35f));
        st33.positions.Add(new Vector2(-0.2f, 0.7f));
        st33.positions.Add(new Vector2(0.2f, 0.7f));
        st33.positions.Add(new Vector2(0f, 1.05f));
        st33.positions.Add(new Vector2(-0.4f, 1.05f));
        st33.positions.Add(new Vector2(-0.2f, 1.4f));
        st33.positions.Add(new Vector2(-0.6f, 1.4f));
        stacks.Add(st33);//39
        // Rectangle2x6 has two columns of six on the 0.4 grid, reaching y 2.
        Stack st34 = new Stack(StackType.Rectangle2x6);
        st34.positions.Add(new Vector2(-0.2f, 0f));
        st34.positions.Add(new Vector2(0.2f, 0f));
        st34.positions.Add(new Vector2(-0.2f, 0.4f));
        st34.positions.Add(new Vector2(0.2f, 0.4f));
        st34.positions.Add(new Vector2(-0.2f, 0.8f));
        st34.positions.Add(new Vector2(0.2f, 0.8f));
        st34.positions.Add(new Vector2(-0.2f, 1.2f));
        st34.positions.Add(new Vector2(0.2f, 1.2f));
        st34.positions.Add(new Vector2(-0.2f, 1.6f));
        st34.positions.Add(new Vector2(0.2f, 1.6f));
        st34.positions.Add(new Vector2(-0.2f, 2f));
        st34.positions.Add(new Vector2(0.2f, 2f));
        stacks.Add(st34);//40
        // Rectangle2x6r uses 0.4 rows instead of 0.35. Its pair centres go from -0.5 to 0.5 in 0.2
        // steps and it reaches y 2. Rectangle2x6l runs the centres from 0.5 down to -0.5.
        Stack st35 = new Stack(StackType.Rectangle2x6r);
        st35.positions.Add(new Vector2(-0.7f, 0f));
        st35.positions.Add(new Vector2(-0.3f, 0f));
        st35.positions.Add(new Vector2(-0.5f, 0.4f));
        st35.positions.Add(new Vector2(-0.1f, 0.4f));
        st35.positions.Add(new Vector2(-0.3f, 0.8f));
        st35.positions.Add(new Vector2(0.1f, 0.8f));
        st35.positions.Add(new Vector2(-0.1f, 1.2f));
        st35.positions.Add(new Vector2(0.3f, 1.2f));
        st35.positions.Add(new Vector2(0.1f, 1.6f));
        st35.positions.Add(new Vector2(0.5f, 1.6f));
        st35.positions.Add(new Vector2(0.3f, 2f));
        st35.positions.Add(new Vector2(0.7f, 2f));
        stacks.Add(st35);//41
        Stack st36 = new Stack(StackType.Rectangle2x6l);
        st36.positions.Add(new Vector2(0.7f, 0f));
        st36.positions.Add(new Vector2(0.3f, 0f));
        st36.positions.Add(new Vector2(0.1f, 0.4f));
        st36.positions.Add(new Vector2(0.5f, 0.4f));
        st36.positions.Add(new Vector2(0.3f, 0.8f));
        st36.positions.Add(new Vector2(-0.1f, 0.8f));
        st36.positions.Add(new Vector2(0.1f, 1.2f));
        st36.positions.Add(new Vector2(-0.3f, 1.2f));
        st36.positions.Add(new Vector2(-0.1f, 1.6f));
        st36.positions.Add(new Vector2(-0.5f, 1.6f));
        st36.positions.Add(new Vector2(-0.3f, 2f));
        st36.positions.Add(new Vector2(-0.7f, 2f));
        stacks.Add(st36);//42
        // Rectangle3x5 has three columns at x -0.4, 0 and 0.4 by five rows up to 1.6, listed
        // column by column with the centre column first, 15 coins in all.
        Stack st37 = new Stack(StackType.Rectangle3x5);
        st37.positions.Add(new Vector2(-0f, 0f));
        st37.positions.Add(new Vector2(0f, 0.4f));
        st37.positions.Add(new Vector2(0f, 0.8f));
        st37.positions.Add(new Vector2(0f, 1.2f));
        st37.positions.Add(new Vector2(0f, 1.6f));
        st37.positions.Add(new Vector2(-0.4f, 0f));
        st37.positions.Add(new Vector2(-0.4f, 0.4f));
        st37.positions.Add(new Vector2(-0.4f, 0.8f));
        st37.positions.Add(new Vector2(-0.4f, 1.2f));
        st37.positions.Add(new Vector2(-0.4f, 1.6f));
        st37.positions.Add(new Vector2(0.4f, 0f));
        st37.positions.Add(new Vector2(0.4f, 0.4f));
        st37.positions.Add(new Vector2(0.4f, 0.8f));
        st37.positions.Add(new Vector2(0.4f, 1.2f));
        st37.positions.Add(new Vector2(0.4f, 1.6f));
        stacks.Add(st37);//43
        // Rectangle3x5l has three columns that each lean 0.2 left per 0.4 row. The column starting
        // at x 0.8 ends at 0, so the footprint spans x -0.8 to 0.8. Rectangle3x5r below leans the
        // same columns right.
        Stack st38 = new Stack(StackType.Rectangle3x5l);
        st38.positions.Add(new Vector2(0.8f, 0f));
        st38.positions.Add(new Vector2(0.6f, 0.4f));
        st38.positions.Add(new Vector2(0.4f, 0.8f));
        st38.positions.Add(new Vector2(0.2f, 1.2f));
        st38.positions.Add(new Vector2(0f, 1.6f));
        st38.positions.Add(new Vector2(0.4f, 0f));
        st38.positions.Add(new Vector2(0.2f, 0.4f));
        st38.positions.Add(new Vector2(0f, 0.8f));
        st38.positions.Add(new Vector2(-0.2f, 1.2f));
        st38.positions.Add(new Vector2(-0.4f, 1.6f));
        st38.positions.Add(new Vector2(-0f, 0f));
        st38.positions.Add(new Vector2(-0.2f, 0.4f));
        st38.positions.Add(new Vector2(-0.4f, 0.8f));
        st38.positions.Add(new Vector2(-0.6f, 1.2f));
        st38.positions.Add(new Vector2(-0.8f, 1.6f));
        stacks.Add(st38);//44
        Stack st39 = new Stack(StackType.Rectangle3x5r);
        st39.positions.Add(new Vector2(-0.8f, 0f));
        st39.positions.Add(new Vector2(-0.6f, 0.4f));
        st39.positions.Add(new Vector2(-0.4f, 0.8f));
        st39.positions.Add(new Vector2(-0.2f, 1.2f));
        st39.positions.Add(new Vector2(-0f, 1.6f));
        st39.positions.Add(new Vector2(-0.4f, 0f));
        st39.positions.Add(new Vector2(-0.2f, 0.4f));
        st39.positions.Add(new Vector2(-0f, 0.8f));
        st39.positions.Add(new Vector2(0.2f, 1.2f));
        st39.positions.Add(new Vector2(0.4f, 1.6f));
        st39.positions.Add(new Vector2(0f, 0f));
        st39.positions.Add(new Vector2(0.2f, 0.4f));
        st39.positions.Add(new Vector2(0.4f, 0.8f));
        st39.positions.Add(new Vector2(0.6f, 1.2f));
        st39.positions.Add(new Vector2(0.8f, 1.6f));
        stacks.Add(st39);//45

        //square
        Stack st40 = new Stack(StackType.Square2x2);
        // Square2x2 is a 2x2 block on the 0.4 grid at x ±0.2, listed top row first.
        st40.positions.Add(new Vector2(-0.2f, 0.4f));
        st40.positions.Add(new Vector2(0.2f, 0.4f));
        st40.positions.Add(new Vector2(-0.2f, -0f));
        st40.positions.Add(new Vector2(0.2f, -0f));
        stacks.Add(st40);//46
        // Square3x3H7 has left and right columns of three at x ±0.4 joined by a single coin at (0,
        // 0.4).
        Stack st41 = new Stack(StackType.Square3x3H7);
        st41.positions.Add(new Vector2(-0.4f, 0f));
        st41.positions.Add(new Vector2(-0.4f, 0.4f));
        st41.positions.Add(new Vector2(-0.4f, 0.8f));
        st41.positions.Add(new Vector2(-0f, 0.4f));
        st41.positions.Add(new Vector2(0.4f, 0f));
        st41.positions.Add(new Vector2(0.4f, 0.4f));
        st41.positions.Add(new Vector2(0.4f, 0.8f));
        stacks.Add(st41);//47
        // Square3x3Z7 has full bottom and top rows of three joined by the single coin (0, 0.4),
        // seven coins in all.
        Stack st42 = new Stack(StackType.Square3x3Z7);
        st42.positions.Add(new Vector2(-0.4f, 0f));
        st42.positions.Add(new Vector2(-0f, 0.4f));
        st42.positions.Add(new Vector2(-0.4f, 0.8f));
        st42.positions.Add(new Vector2(-0f, 0f));
        st42.positions.Add(new Vector2(-0f, 0.8f));
        st42.positions.Add(new Vector2(0.4f, 0f));
        st42.positions.Add(new Vector2(0.4f, 0.8f));
        stacks.Add(st42);//48
        // Square3x3e is the eight outer cells of the 3x3 grid; the centre (0, 0.4) stays empty.
        Stack st43 = new Stack(StackType.Square3x3e);
        st43.positions.Add(new Vector2(-0.4f, 0f));
        st43.positions.Add(new Vector2(-0.4f, 0.4f));
        st43.positions.Add(new Vector2(-0.4f, 0.8f));
        st43.positions.Add(new Vector2(-0f, 0f));
        st43.positions.Add(new Vector2(-0f, 0.8f));
        st43.positions.Add(new Vector2(0.4f, 0f));
        st43.positions.Add(new Vector2(0.4f, 0.4f));
        st43.positions.Add(new Vector2(0.4f, 0.8f));
        stacks.Add(st43);//49
        // Square3x3 is the full 3x3 grid of nine coins.
        Stack st44 = new Stack(StackType.Square3x3);
        st44.positions.Add(new Vector2(-0.4f, 0f));
        st44.positions.Add(new Vector2(-0.4f, 0.4f));
        st44.positions.Add(new Vector2(-0.4f, 0.8f));
        st44.positions.Add(new Vector2(-0f, 0f));
        st44.positions.Add(new Vector2(-0f, 0.4f));
        st44.positions.Add(new Vector2(-0f, 0.8f));
        st44.positions.Add(new Vector2(0.4f, 0f));
        st44.positions.Add(new Vector2(0.4f, 0.4f));
        st44.positions.Add(new Vector2(0.4f, 0.8f));
        stacks.Add(st44);//50
        // Square3x3d is the eight-cell ring of Square3x3e with a diamond in the centre cell, so a
        // spawn gives eight coins and one diamond.
        Stack st45 = new Stack(StackType.Square3x3d);
        st45.positions.Add(new Vector2(-0.4f, 0f));
        st45.positions.Add(new Vector2(-0.4f, 0.4f));
        st45.positions.Add(new Vector2(-0.4f, 0.8f));
        st45.positions.Add(new Vector2(-0f, 0f));
        // The centre cell goes to the diamond list, and no coin is placed there.
        st45.diamondPositions.Add(new Vector2(-0f, 0.4f));
        st45.positions.Add(new Vector2(-0f, 0.8f));
        st45.positions.Add(new Vector2(0.4f, 0f));
        st45.positions.Add(new Vector2(0.4f, 0.4f));
        st45.positions.Add(new Vector2(0.4f, 0.8f));
        stacks.Add(st45);//51
        // Square4x4 has columns at x ±0.2 and ±0.6 and rows 0 to 1.2, 16 coins in all.
        Stack st46 = new Stack(StackType.Square4x4);
        st46.positions.Add(new Vector2(-0.2f, 0f));
        st46.positions.Add(new Vector2(0.2f, 0f));
        st46.positions.Add(new Vector2(-0.2f, 0.4f));
        st46.positions.Add(new Vector2(0.2f, 0.4f));
        st46.positions.Add(new Vector2(-0.2f, 0.8f));
        st46.positions.Add(new Vector2(0.2f, 0.8f));
        st46.positions.Add(new Vector2(-0.2f, 1.2f));
        st46.positions.Add(new Vector2(0.2f, 1.2f));
        st46.positions.Add(new Vector2(-0.6f, 0f));
        st46.positions.Add(new Vector2(0.6f, 0f));
        st46.positions.Add(new Vector2(-0.6f, 0.4f));
        st46.positions.Add(new Vector2(0.6f, 0.4f));
        st46.positions.Add(new Vector2(-0.6f, 0.8f));
        st46.positions.Add(new Vector2(0.6f, 0.8f));
        st46.positions.Add(new Vector2(-0.6f, 1.2f));
        st46.positions.Add(new Vector2(0.6f, 1.2f));
        stacks.Add(st46);//52
        // Square4x4e leaves out the four inner cells (x ±0.2 at y 0.4 and 0.8), keeping 12 coins
        // around a hollow 2x2 centre.
        Stack st47 = new Stack(StackType.Square4x4e);
        st47.positions.Add(new Vector2(-0.2f, 0f));
        st47.positions.Add(new Vector2(0.2f, 0f));
        st47.positions.Add(new Vector2(-0.2f, 1.2f));
        st47.positions.Add(new Vector2(0.2f, 1.2f));
        st47.positions.Add(new Vector2(-0.6f, 0f));
        st47.positions.Add(new Vector2(0.6f, 0f));
        st47.positions.Add(new Vector2(-0.6f, 0.4f));
        st47.positions.Add(new Vector2(0.6f, 0.4f));
        st47.positions.Add(new Vector2(-0.6f, 0.8f));
        st47.positions.Add(new Vector2(0.6f, 0.8f));
        st47.positions.Add(new Vector2(-0.6f, 1.2f));
        st47.positions.Add(new Vector2(0.6f, 1.2f));
        stacks.Add(st47);//53
        // Square4x4d repeats the 12 coins of Square4x4e and adds one diamond at (0, 0.6). That
        // point is the middle of the empty block: halfway between x -0.2 and 0.2 and between y 0.4
        // and 0.8.
        Stack st48 = new Stack(StackType.Square4x4d);
        st48.positions.Add(new Vector2(-0.2f, 0f));
        st48.positions.Add(new Vector2(0.2f, 0f));
        st48.positions.Add(new Vector2(-0.2f, 1.2f));
        st48.positions.Add(new Vector2(0.2f, 1.2f));
        st48.positions.Add(new Vector2(-0.6f, 0f));
        st48.positions.Add(new Vector2(0.6f, 0f));
        st48.positions.Add(new Vector2(-0.6f, 0.4f));
        st48.positions.Add(new Vector2(0.6f, 0.4f));
        st48.positions.Add(new Vector2(-0.6f, 0.8f));
        st48.positions.Add(new Vector2(0.6f, 0.8f));
        st48.positions.Add(new Vector2(-0.6f, 1.2f));
        st48.positions.Add(new Vector2(0.6f, 1.2f));
        st48.diamondPositions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st48);//54

        //rhomb
        Stack st49 = new Stack(StackType.Rhombus4);
        // Rhombus4 places four coins around (0, 0.35): left and right at x ±0.2, bottom and top at
        // y 0 and 0.7.
        st49.positions.Add(new Vector2(-0.2f, 0.35f));
        st49.positions.Add(new Vector2(0.2f, 0.35f));
        st49.positions.Add(new Vector2(-0f, 0f));
        st49.positions.Add(new Vector2(0f, 0.7f));
        stacks.Add(st49);//55
        // Rhombus8 is a hexagon of six around (0, 0.35) plus points at (0, -0.35) and (0, 1.05),
        // so it reaches 0.35 below the anchor.
        Stack st50 = new Stack(StackType.Rhombus8);
        st50.positions.Add(new Vector2(-0.2f, 0f));
        st50.positions.Add(new Vector2(0.2f, 0f));
        st50.positions.Add(new Vector2(-0.4f, 0.35f));
        st50.positions.Add(new Vector2(0.4f, 0.35f));
        st50.positions.Add(new Vector2(0.2f, 0.7f));
        st50.positions.Add(new Vector2(-0.2f, 0.7f));
        st50.positions.Add(new Vector2(0f, -0.35f));
        st50.positions.Add(new Vector2(-0f, 1.05f));
        stacks.Add(st50);//56
        // Rhombus8s stays at or above the anchor. Its sides are pushed out to (±0.55, 0.55), the
        // inner pairs sit at y 0.35 and 0.75, and the top point is at 1.1.
        Stack st50s = new Stack(StackType.Rhombus8s);
        st50s.positions.Add(new Vector2(-0.2f, 0.35f));
        st50s.positions.Add(new Vector2(0.2f, 0.35f));
        st50s.positions.Add(new Vector2(-0.55f, 0.55f));
        st50s.positions.Add(new Vector2(0.55f, 0.55f));
        st50s.positions.Add(new Vector2(0.2f, 0.75f));
        st50s.positions.Add(new Vector2(-0.2f, 0.75f));
        st50s.positions.Add(new Vector2(0f, 0f));
        st50s.positions.Add(new Vector2(-0f, 1.1f));
        stacks.Add(st50s);//57
        // Rhombus9 is Rhombus8 plus a coin at its centre (0, 0.35).
        Stack st51 = new Stack(StackType.Rhombus9);
        st51.positions.Add(new Vector2(-0.2f, 0f));
        st51.positions.Add(new Vector2(0.2f, 0f));
        st51.positions.Add(new Vector2(-0.4f, 0.35f));
        st51.positions.Add(new Vector2(0f, 0.35f));
        st51.positions.Add(new Vector2(0.4f, 0.35f));
        st51.positions.Add(new Vector2(0.2f, 0.7f));
        st51.positions.Add(new Vector2(-0.2f, 0.7f));
        st51.positions.Add(new Vector2(0f, -0.35f));
        st51.positions.Add(new Vector2(-0f, 1.05f));
        stacks.Add(st51);//58
        // Rhombus12 is an outline of 12 around (0, 0.7), spanning y -0.35 to 1.75 and x -0.6 to
        // 0.6. The interior is empty.
        Stack st52 = new Stack(StackType.Rhombus12);
        st52.positions.Add(new Vector2(-0.2f, 0f));
        st52.positions.Add(new Vector2(0.2f, 0f));
        st52.positions.Add(new Vector2(-0.4f, 0.35f));
        st52.positions.Add(new Vector2(0.4f, 0.35f));
        st52.positions.Add(new Vector2(-0.2f, 1.4f));
        st52.positions.Add(new Vector2(0.2f, 1.4f));
        st52.positions.Add(new Vector2(-0.4f, 1.05f));
        st52.positions.Add(new Vector2(0.4f, 1.05f));
        st52.positions.Add(new Vector2(-0.6f, 0.7f));
        st52.positions.Add(new Vector2(0.6f, 0.7f));
        st52.positions.Add(new Vector2(0f, -0.35f));
        st52.positions.Add(new Vector2(-0f, 1.75f));
        stacks.Add(st52);//59
        // Rhombus12d is the same outline with a diamond at (0, 0.7), the midpoint of its y range
        // (-0.35 and 1.75 average to 0.7).
        Stack st52d = new Stack(StackType.Rhombus12d);
        st52d.positions.Add(new Vector2(-0.2f, 0f));
        st52d.positions.Add(new Vector2(0.2f, 0f));
        st52d.positions.Add(new Vector2(-0.4f, 0.35f));
        st52d.positions.Add(new Vector2(0.4f, 0.35f));
        st52d.positions.Add(new Vector2(-0.2f, 1.4f));
        st52d.positions.Add(new Vector2(0.2f, 1.4f));
        st52d.positions.Add(new Vector2(-0.4f, 1.05f));
        st52d.positions.Add(new Vector2(0.4f, 1.05f));
        st52d.positions.Add(new Vector2(-0.6f, 0.7f));
        st52d.positions.Add(new Vector2(0.6f, 0.7f));
        st52d.positions.Add(new Vector2(0f, -0.35f));
        st52d.positions.Add(new Vector2(-0f, 1.75f));
        st52d.diamondPositions.Add(new Vector2(-0f, 0.7f));
        stacks.Add(st52d);//60
        Stack st53 = new Stack(StackType.Rhombus14);
        // This is centred on the anchor rather than based at it, spanning rows -1.05 to 1.05.
        st53.positions.Add(new Vector2(0f, -1.05f));
        st53.positions.Add(new Vector2(-0.2f, -0.7f));
        st53.positions.Add(new Vector2(0.2f, -0.7f));
        st53.positions.Add(new Vector2(-0.4f, -0.35f));
        st53.positions.Add(new Vector2(-0f, -0.35f));
        st53.positions.Add(new Vector2(0.4f, -0.35f));
        st53.positions.Add(new Vector2(-0.2f, 0f));
        st53.positions.Add(new Vector2(0.2f, 0f));
        st53.positions.Add(new Vector2(-0.4f, 0.35f));
        st53.positions.Add(new Vector2(-0f, 0.35f));
        st53.positions.Add(new Vector2(0.4f, 0.35f));
        st53.positions.Add(new Vector2(-0.2f, 0.7f));
        st53.positions.Add(new Vector2(0.2f, 0.7f));
        st53.positions.Add(new Vector2(-0f, 1.05f));
        stacks.Add(st53);//61
        // Rhombus16 is the Rhombus12 outline plus (0, 0.35), (0, 1.05) and (±0.2, 0.7) inside it,
        // which leaves only the centre (0, 0.7) empty.
        Stack st54 = new Stack(StackType.Rhombus16);
        st54.positions.Add(new Vector2(-0.2f, 0f));
        st54.positions.Add(new Vector2(0.2f, 0f));
        st54.positions.Add(new Vector2(-0.4f, 0.35f));
        st54.positions.Add(new Vector2(0f, 0.35f));
        st54.positions.Add(new Vector2(0.4f, 0.35f));
        st54.positions.Add(new Vector2(-0.2f, 1.4f));
        st54.positions.Add(new Vector2(0.2f, 1.4f));
        st54.positions.Add(new Vector2(-0.4f, 1.05f));
        st54.positions.Add(new Vector2(0f, 1.05f));
        st54.positions.Add(new Vector2(0.4f, 1.05f));
        st54.positions.Add(new Vector2(0.2f, 0.7f));
        st54.positions.Add(new Vector2(-0.2f, 0.7f));
        st54.positions.Add(new Vector2(-0.6f, 0.7f));
        st54.positions.Add(new Vector2(0.6f, 0.7f));
        st54.positions.Add(new Vector2(0f, -0.35f));
        st54.positions.Add(new Vector2(-0f, 1.75f));
        stacks.Add(st54);//62
        // Rhombus25 is the 16 points of Rhombus16 plus nine more along a larger outline: (±0.8,
        // 0.35), (±0.6, 0), (±0.4, -0.35), (±0.2, -0.7) and (0, -1.05). This widens the middle to
        // x ±0.8 and extends the shape down to -1.05.
        Stack st55 = new Stack(StackType.Rhombus25);
        st55.positions.Add(new Vector2(-0.2f, 0f));
        st55.positions.Add(new Vector2(0.2f, 0f));
        st55.positions.Add(new Vector2(-0.4f, 0.35f));
        st55.positions.Add(new Vector2(0f, 0.35f));
        st55.positions.Add(new Vector2(0.4f, 0.35f));
        st55.positions.Add(new Vector2(-0.2f, 1.4f));
        st55.positions.Add(new Vector2(0.2f, 1.4f));
        st55.positions.Add(new Vector2(-0.4f, 1.05f));
        st55.positions.Add(new Vector2(0f, 1.05f));
        st55.positions.Add(new Vector2(0.4f, 1.05f));
        st55.positions.Add(new Vector2(0.2f, 0.7f));
        st55.positions.Add(new Vector2(-0.2f, 0.7f));
        st55.positions.Add(new Vector2(-0.6f, 0.7f));
        st55.positions.Add(new Vector2(0.6f, 0.7f));
        st55.positions.Add(new Vector2(0f, -0.35f));
        st55.positions.Add(new Vector2(-0f, 1.75f));
        st55.positions.Add(new Vector2(-0.8f, 0.35f));
        st55.positions.Add(new Vector2(0.8f, 0.35f));
        st55.positions.Add(new Vector2(0.6f, 0f));
        st55.positions.Add(new Vector2(-0.6f, -0f));
        st55.positions.Add(new Vector2(-0.4f, -0.35f));
        st55.positions.Add(new Vector2(0.4f, -0.35f));
        st55.positions.Add(new Vector2(-0.2f, -0.7f));
        st55.positions.Add(new Vector2(0.2f, -0.7f));
        st55.positions.Add(new Vector2(-0f, -1.05f));
        stacks.Add(st55);//63
        // Rhombus16d keeps only the outer outline of Rhombus25 (16 coins) and puts a diamond at
        // (0, 0.35), the midpoint of its y range -1.05 to 1.75.
        Stack st55d = new Stack(StackType.Rhombus16d);
        st55d.positions.Add(new Vector2(-0.2f, 1.4f));
        st55d.positions.Add(new Vector2(0.2f, 1.4f));
        st55d.positions.Add(new Vector2(-0.4f, 1.05f));
        st55d.positions.Add(new Vector2(0.4f, 1.05f));
        st55d.positions.Add(new Vector2(-0.6f, 0.7f));
        st55d.positions.Add(new Vector2(0.6f, 0.7f));
        st55d.positions.Add(new Vector2(-0f, 1.75f));
        st55d.positions.Add(new Vector2(-0.8f, 0.35f));
        st55d.positions.Add(new Vector2(0.8f, 0.35f));
        st55d.positions.Add(new Vector2(0.6f, 0f));
        st55d.positions.Add(new Vector2(-0.6f, -0f));
        st55d.positions.Add(new Vector2(-0.4f, -0.35f));
        st55d.positions.Add(new Vector2(0.4f, -0.35f));
        st55d.positions.Add(new Vector2(-0.2f, -0.7f));
        st55d.positions.Add(new Vector2(0.2f, -0.7f));
        st55d.positions.Add(new Vector2(-0f, -1.05f));
        st55d.diamondPositions.Add(new Vector2(-0f, 0.35f));
        stacks.Add(st55d);//64

        //ring
        Stack st56 = new Stack(StackType.Ring5);
        // Ring5 is five coins: the anchor itself, a pair at (±0.3, 0.225) and a pair at (±0.18,
        // 0.575).
        st56.positions.Add(new Vector2(-0f, 0f));
        st56.positions.Add(new Vector2(0.3f, 0.225f));
        st56.positions.Add(new Vector2(-0.3f, 0.225f));
        st56.positions.Add(new Vector2(0.18f, 0.575f));
        st56.positions.Add(new Vector2(-0.18f, 0.575f));
        stacks.Add(st56);//65
        Stack st57 = new Stack(StackType.Ring6);
        // Ring6 is a hexagon of six around (0, 0.35) with an empty centre. Ring6d fills that
        // centre with a diamond and Ring7 with a coin.
        st57.positions.Add(new Vector2(-0.2f, 0f));
        st57.positions.Add(new Vector2(0.2f, 0f));
        st57.positions.Add(new Vector2(-0.4f, 0.35f));
        st57.positions.Add(new Vector2(0.4f, 0.35f));
        st57.positions.Add(new Vector2(0.2f, 0.7f));
        st57.positions.Add(new Vector2(-0.2f, 0.7f));
        stacks.Add(st57);//66
        Stack st57d = new Stack(StackType.Ring6d);
        st57d.positions.Add(new Vector2(-0.2f, 0f));
        st57d.positions.Add(new Vector2(0.2f, 0f));
        st57d.positions.Add(new Vector2(-0.4f, 0.35f));
        st57d.positions.Add(new Vector2(0.4f, 0.35f));
        st57d.positions.Add(new Vector2(0.2f, 0.7f));
        st57d.positions.Add(new Vector2(-0.2f, 0.7f));
        // Centre of the hexagon: midway between rows 0 and 0.7.
        st57d.diamondPositions.Add(new Vector2(0f, 0.35f));
        stacks.Add(st57d);//67
        Stack st58 = new Stack(StackType.Ring7);
        st58.positions.Add(new Vector2(-0.2f, 0f));
        st58.positions.Add(new Vector2(0.2f, 0f));
        st58.positions.Add(new Vector2(-0.4f, 0.35f));
        st58.positions.Add(new Vector2(0f, 0.35f));
        st58.positions.Add(new Vector2(0.4f, 0.35f));
        st58.positions.Add(new Vector2(0.2f, 0.7f));
        st58.positions.Add(new Vector2(-0.2f, 0.7f));
        stacks.Add(st58);//68
        Stack st59 = new Stack(StackType.Ring8);
        // Ring8 is eight points on a circle of radius 0.6 centred on the anchor. The diagonal
        // points use 0.425, close to 0.6 / √2 (about 0.424). Ring8d puts a diamond on the anchor
        // and Ring9 a coin.
        st59.positions.Add(new Vector2(-0f, -0.6f));
        st59.positions.Add(new Vector2(-0.425f, -0.425f));
        st59.positions.Add(new Vector2(0.425f, -0.425f));
        st59.positions.Add(new Vector2(-0.6f, 0f));
        st59.positions.Add(new Vector2(0.6f, 0f));
        st59.positions.Add(new Vector2(-0.425f, 0.425f));
        st59.positions.Add(new Vector2(0.425f, 0.425f));
        st59.positions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st59);//69
        Stack st59d = new Stack(StackType.Ring8d);
        st59d.positions.Add(new Vector2(-0f, -0.6f));
        st59d.positions.Add(new Vector2(-0.425f, -0.425f));
        st59d.positions.Add(new Vector2(0.425f, -0.425f));
        st59d.positions.Add(new Vector2(-0.6f, 0f));
        // The diamond is added between coin offsets but goes to its own list, so its place in this
        // sequence has no effect on spawning.
        st59d.diamondPositions.Add(new Vector2(0f, 0f));
        st59d.positions.Add(new Vector2(0.6f, 0f));
        st59d.positions.Add(new Vector2(-0.425f, 0.425f));
        st59d.positions.Add(new Vector2(0.425f, 0.425f));
        st59d.positions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st59d);//70
        Stack st60 = new Stack(StackType.Ring9);
        st60.positions.Add(new Vector2(-0f, -0.6f));
        st60.positions.Add(new Vector2(-0.425f, -0.425f));
        st60.positions.Add(new Vector2(0.425f, -0.425f));
        st60.positions.Add(new Vector2(-0.6f, 0f));
        st60.positions.Add(new Vector2(0f, 0f));
        st60.positions.Add(new Vector2(0.6f, 0f));
        st60.positions.Add(new Vector2(-0.425f, 0.425f));
        st60.positions.Add(new Vector2(0.425f, 0.425f));
        st60.positions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st60);//71
        Stack st61 = new Stack(StackType.Ring10);
        // Ring10 is the radius 0.6 ring of eight plus two inner coins at (±0.2, 0).
        st61.positions.Add(new Vector2(-0f, -0.6f));
        st61.positions.Add(new Vector2(-0.425f, -0.425f));
        st61.positions.Add(new Vector2(0.425f, -0.425f));
        st61.positions.Add(new Vector2(-0.6f, 0f));
        st61.positions.Add(new Vector2(-0.2f, 0f));
        st61.positions.Add(new Vector2(0.2f, 0f));
        st61.positions.Add(new Vector2(0.6f, 0f));
        st61.positions.Add(new Vector2(-0.425f, 0.425f));
        st61.positions.Add(new Vector2(0.425f, 0.425f));
        st61.positions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st61);//72
        Stack st62 = new Stack(StackType.Ring12);
        // Ring12 is the ring of eight plus four inner coins on the axes at radius 0.2, forming a
        // small plus with the anchor left empty.
        st62.positions.Add(new Vector2(-0f, -0.6f));
        st62.positions.Add(new Vector2(-0.425f, -0.425f));
        st62.positions.Add(new Vector2(0.425f, -0.425f));
        st62.positions.Add(new Vector2(-0.6f, 0f));
        st62.positions.Add(new Vector2(-0f, -0.2f));
        st62.positions.Add(new Vector2(0.2f, 0f));
        st62.positions.Add(new Vector2(-0.2f, 0f));
        st62.positions.Add(new Vector2(0f, 0.2f));
        st62.positions.Add(new Vector2(0.6f, 0f));
        st62.positions.Add(new Vector2(-0.425f, 0.425f));
        st62.positions.Add(new Vector2(0.425f, 0.425f));
        st62.positions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st62);//73
        Stack st63 = new Stack(StackType.Ring11);
        // Ring11 is the ring of eight plus three inner coins at (±0.2, 0.12) and (0, -0.22).
        st63.positions.Add(new Vector2(-0f, -0.6f));
        st63.positions.Add(new Vector2(-0.425f, -0.425f));
        st63.positions.Add(new Vector2(0.425f, -0.425f));
        st63.positions.Add(new Vector2(-0.6f, 0f));
        st63.positions.Add(new Vector2(-0.2f, 0.12f));
        st63.positions.Add(new Vector2(-0f, -0.22f));
        st63.positions.Add(new Vector2(0.2f, 0.12f));
        st63.positions.Add(new Vector2(0.6f, 0f));
        st63.positions.Add(new Vector2(-0.425f, 0.425f));
        st63.positions.Add(new Vector2(0.425f, 0.425f));
        st63.positions.Add(new Vector2(0f, 0.6f));
        stacks.Add(st63);//74
        Stack st64 = new Stack(StackType.Ring10e);
        // Ring10e is ten points on a circle of radius about 0.8. (0.48, 0.64) lies exactly on it
        // since 0.2304 + 0.4096 = 0.64, and (0.76, 0.24) is at about 0.797. The top and bottom
        // points are (0, ±0.8).
        st64.positions.Add(new Vector2(0f, -0.8f));
        st64.positions.Add(new Vector2(0.48f, -0.64f));
        st64.positions.Add(new Vector2(-0.48f, -0.64f));
        st64.positions.Add(new Vector2(0.76f, -0.24f));
        st64.positions.Add(new Vector2(-0.76f, -0.24f));
        st64.positions.Add(new Vector2(0.76f, 0.24f));
        st64.positions.Add(new Vector2(-0.76f, 0.24f));
        st64.positions.Add(new Vector2(0.48f, 0.64f));
        st64.positions.Add(new Vector2(-0.48f, 0.64f));
        st64.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st64);//75
        Stack st64d = new Stack(StackType.Ring10d);
        // Ring10d is the same ten-point ring with a diamond on the anchor.
        st64d.positions.Add(new Vector2(0f, -0.8f));
        st64d.positions.Add(new Vector2(0.48f, -0.64f));
        st64d.positions.Add(new Vector2(-0.48f, -0.64f));
        st64d.positions.Add(new Vector2(0.76f, -0.24f));
        st64d.positions.Add(new Vector2(-0.76f, -0.24f));
        st64d.diamondPositions.Add(new Vector2(0f, 0f));
        st64d.positions.Add(new Vector2(0.76f, 0.24f));
        st64d.positions.Add(new Vector2(-0.76f, 0.24f));
        st64d.positions.Add(new Vector2(0.48f, 0.64f));
        st64d.positions.Add(new Vector2(-0.48f, 0.64f));
        st64d.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st64d);//76
        Stack st65 = new Stack(StackType.Ring13);
        // Ring13 is the ten-point ring plus a vertical line of three inside at y -0.4, 0 and 0.4.
        st65.positions.Add(new Vector2(0f, -0.8f));
        st65.positions.Add(new Vector2(0.48f, -0.64f));
        st65.positions.Add(new Vector2(-0.48f, -0.64f));
        st65.positions.Add(new Vector2(0f, -0.4f));
        st65.positions.Add(new Vector2(0.76f, -0.24f));
        st65.positions.Add(new Vector2(-0.76f, -0.24f));
        st65.positions.Add(new Vector2(0f, 0f));
        st65.positions.Add(new Vector2(0.76f, 0.24f));
        st65.positions.Add(new Vector2(-0.76f, 0.24f));
        st65.positions.Add(new Vector2(-0f, 0.4f));
        st65.positions.Add(new Vector2(0.48f, 0.64f));
        st65.positions.Add(new Vector2(-0.48f, 0.64f));
        st65.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st65);//77
        Stack st66 = new Stack(StackType.Ring14);
        // Ring14 is the ten-point ring plus four coins at (±0.25, ±0.25), leaving the anchor
        // empty.
        st66.positions.Add(new Vector2(0f, -0.8f));
        st66.positions.Add(new Vector2(0.48f, -0.64f));
        st66.positions.Add(new Vector2(-0.48f, -0.64f));
        st66.positions.Add(new Vector2(-0.25f, -0.25f));
        st66.positions.Add(new Vector2(0.25f, -0.25f));
        st66.positions.Add(new Vector2(0.76f, -0.24f));
        st66.positions.Add(new Vector2(-0.76f, -0.24f));
        st66.positions.Add(new Vector2(0.76f, 0.24f));
        st66.positions.Add(new Vector2(-0.76f, 0.24f));
        st66.positions.Add(new Vector2(0.25f, 0.25f));
        st66.positions.Add(new Vector2(-0.25f, 0.25f));
        st66.positions.Add(new Vector2(0.48f, 0.64f));
        st66.positions.Add(new Vector2(-0.48f, 0.64f));
        st66.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st66);//78
        Stack st67 = new Stack(StackType.Ring15);
        // Ring15 is the ten-point ring plus an inner pentagon of radius 0.4 at (0, -0.4), (±0.38,
        // -0.12) and (±0.24, 0.32). For example 0.24² + 0.32² = 0.16, so that point is 0.4 out.
        st67.positions.Add(new Vector2(0f, -0.8f));
        st67.positions.Add(new Vector2(0.48f, -0.64f));
        st67.positions.Add(new Vector2(-0.48f, -0.64f));
        st67.positions.Add(new Vector2(0f, -0.4f));
        st67.positions.Add(new Vector2(0.76f, -0.24f));
        st67.positions.Add(new Vector2(-0.76f, -0.24f));
        st67.positions.Add(new Vector2(0.38f, -0.12f));
        st67.positions.Add(new Vector2(-0.38f, -0.12f));
        st67.positions.Add(new Vector2(0.76f, 0.24f));
        st67.positions.Add(new Vector2(-0.76f, 0.24f));
        st67.positions.Add(new Vector2(0.24f, 0.32f));
        st67.positions.Add(new Vector2(-0.24f, 0.32f));
        st67.positions.Add(new Vector2(0.48f, 0.64f));
        st67.positions.Add(new Vector2(-0.48f, 0.64f));
        st67.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st67);//79
        Stack st67d = new Stack(StackType.Ring15d);
        // Ring15d puts a diamond on the anchor at the centre of the inner pentagon.
        st67d.positions.Add(new Vector2(0f, -0.8f));
        st67d.positions.Add(new Vector2(0.48f, -0.64f));
        st67d.positions.Add(new Vector2(-0.48f, -0.64f));
        st67d.positions.Add(new Vector2(0f, -0.4f));
        st67d.positions.Add(new Vector2(0.76f, -0.24f));
        st67d.positions.Add(new Vector2(-0.76f, -0.24f));
        st67d.positions.Add(new Vector2(0.38f, -0.12f));
        st67d.positions.Add(new Vector2(-0.38f, -0.12f));
        st67d.diamondPositions.Add(new Vector2(0f, -0f));
        st67d.positions.Add(new Vector2(0.76f, 0.24f));
        st67d.positions.Add(new Vector2(-0.76f, 0.24f));
        st67d.positions.Add(new Vector2(0.24f, 0.32f));
        st67d.positions.Add(new Vector2(-0.24f, 0.32f));
        st67d.positions.Add(new Vector2(0.48f, 0.64f));
        st67d.positions.Add(new Vector2(-0.48f, 0.64f));
        st67d.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st67d);//80
        Stack st68 = new Stack(StackType.Ring16);
        // Ring16 is Ring15 with a coin at the anchor.
        st68.positions.Add(new Vector2(0f, -0.8f));
        st68.positions.Add(new Vector2(0.48f, -0.64f));
        st68.positions.Add(new Vector2(-0.48f, -0.64f));
        st68.positions.Add(new Vector2(0f, -0.4f));
        st68.positions.Add(new Vector2(0.76f, -0.24f));
        st68.positions.Add(new Vector2(-0.76f, -0.24f));
        st68.positions.Add(new Vector2(0.38f, -0.12f));
        st68.positions.Add(new Vector2(-0.38f, -0.12f));
        st68.positions.Add(new Vector2(0f, -0f));
        st68.positions.Add(new Vector2(0.76f, 0.24f));
        st68.positions.Add(new Vector2(-0.76f, 0.24f));
        st68.positions.Add(new Vector2(0.24f, 0.32f));
        st68.positions.Add(new Vector2(-0.24f, 0.32f));
        st68.positions.Add(new Vector2(0.48f, 0.64f));
        st68.positions.Add(new Vector2(-0.48f, 0.64f));
        st68.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st68);//81
        Stack st69 = new Stack(StackType.Ring17);
        // Ring17 is the ten-point ring plus an inner hexagon of radius about 0.4 ((0, ±0.4) and
        // (±0.355, ±0.2)) and a centre coin: 10 + 6 + 1 = 17.
        st69.positions.Add(new Vector2(0f, -0.8f));
        st69.positions.Add(new Vector2(0.48f, -0.64f));
        st69.positions.Add(new Vector2(-0.48f, -0.64f));
        st69.positions.Add(new Vector2(0f, -0.4f));
        st69.positions.Add(new Vector2(0.76f, -0.24f));
        st69.positions.Add(new Vector2(-0.76f, -0.24f));
        st69.positions.Add(new Vector2(0.355f, -0.2f));
        st69.positions.Add(new Vector2(-0.355f, -0.2f));
        st69.positions.Add(new Vector2(0f, -0f));
        st69.positions.Add(new Vector2(0.76f, 0.24f));
        st69.positions.Add(new Vector2(-0.76f, 0.24f));
        st69.positions.Add(new Vector2(-0.355f, 0.2f));
        st69.positions.Add(new Vector2(0.355f, 0.2f));
        st69.positions.Add(new Vector2(-0f, 0.4f));
        st69.positions.Add(new Vector2(0.48f, 0.64f));
        st69.positions.Add(new Vector2(-0.48f, 0.64f));
        st69.positions.Add(new Vector2(0f, 0.8f));
        stacks.Add(st69);//82
        Stack st70 = new Stack(StackType.Ring12big);
        // Ring12big is twelve points every 30 degrees on radius 0.9. (0.45, 0.78) is 0.9 times
        // (sin 30°, cos 30°), about (0.45, 0.779). The other big rings add inner points to this
        // outline.
        st70.positions.Add(new Vector2(0f, -0.9f));
        st70.positions.Add(new Vector2(-0.45f, -0.78f));
        st70.positions.Add(new Vector2(0.45f, -0.78f));
        st70.positions.Add(new Vector2(-0.78f, -0.45f));
        st70.positions.Add(new Vector2(0.78f, -0.45f));
        st70.positions.Add(new Vector2(-0.9f, 0f));
        st70.positions.Add(new Vector2(0.9f, 0f));
        st70.positions.Add(new Vector2(-0.78f, 0.45f));
        st70.positions.Add(new Vector2(0.78f, 0.45f));
        st70.positions.Add(new Vector2(-0.45f, 0.78f));
        st70.positions.Add(new Vector2(0.45f, 0.78f));
        st70.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st70);//83
        Stack st71 = new Stack(StackType.Ring15big);
        // Ring15big adds a horizontal bar at (-0.45, 0), (0, 0) and (0.45, 0).
        st71.positions.Add(new Vector2(0f, -0.9f));
        st71.positions.Add(new Vector2(-0.45f, -0.78f));
        st71.positions.Add(new Vector2(0.45f, -0.78f));
        st71.positions.Add(new Vector2(-0.78f, -0.45f));
        st71.positions.Add(new Vector2(0.78f, -0.45f));
        st71.positions.Add(new Vector2(-0.9f, 0f));
        st71.positions.Add(new Vector2(-0.45f, 0f));
        st71.positions.Add(new Vector2(0f, 0f));
        st71.positions.Add(new Vector2(0.45f, 0f));
        st71.positions.Add(new Vector2(0.9f, 0f));
        st71.positions.Add(new Vector2(-0.78f, 0.45f));
        st71.positions.Add(new Vector2(0.78f, 0.45f));
        st71.positions.Add(new Vector2(-0.45f, 0.78f));
        st71.positions.Add(new Vector2(0.45f, 0.78f));
        st71.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st71);//84
        Stack st72 = new Stack(StackType.Ring16big);
        // Ring16big adds four coins at (±0.25, ±0.25) around an empty anchor.
        st72.positions.Add(new Vector2(0f, -0.9f));
        st72.positions.Add(new Vector2(-0.45f, -0.78f));
        st72.positions.Add(new Vector2(0.45f, -0.78f));
        st72.positions.Add(new Vector2(-0.78f, -0.45f));
        st72.positions.Add(new Vector2(0.78f, -0.45f));
        st72.positions.Add(new Vector2(-0.25f, -0.25f));
        st72.positions.Add(new Vector2(0.25f, -0.25f));
        st72.positions.Add(new Vector2(-0.9f, 0f));
        st72.positions.Add(new Vector2(0.9f, 0f));
        st72.positions.Add(new Vector2(-0.25f, 0.25f));
        st72.positions.Add(new Vector2(0.25f, 0.25f));
        st72.positions.Add(new Vector2(-0.78f, 0.45f));
        st72.positions.Add(new Vector2(0.78f, 0.45f));
        st72.positions.Add(new Vector2(-0.45f, 0.78f));
        st72.positions.Add(new Vector2(0.45f, 0.78f));
        st72.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st72);//85
        Stack st73 = new Stack(StackType.Ring17big);
        // Ring17big adds a plus of five: (0, ±0.45), (±0.45, 0) and the anchor.
        st73.positions.Add(new Vector2(0f, -0.9f));
        st73.positions.Add(new Vector2(-0.45f, -0.78f));
        st73.positions.Add(new Vector2(0.45f, -0.78f));
        st73.positions.Add(new Vector2(-0.78f, -0.45f));
        st73.positions.Add(new Vector2(0.78f, -0.45f));
        st73.positions.Add(new Vector2(0f, -0.45f));
        st73.positions.Add(new Vector2(-0.9f, 0f));
        st73.positions.Add(new Vector2(-0.45f, 0f));
        st73.positions.Add(new Vector2(0f, 0f));
        st73.positions.Add(new Vector2(0.45f, 0f));
        st73.positions.Add(new Vector2(0.9f, 0f));
        st73.positions.Add(new Vector2(-0.78f, 0.45f));
        st73.positions.Add(new Vector2(0.78f, 0.45f));
        st73.positions.Add(new Vector2(0f, 0.45f));
        st73.positions.Add(new Vector2(-0.45f, 0.78f));
        st73.positions.Add(new Vector2(0.45f, 0.78f));
        st73.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st73);//86
        Stack st74 = new Stack(StackType.Ring18big);
        // Ring18big adds an inner hexagon of radius about 0.4 at (0, ±0.4) and (±0.35, ±0.2), with
        // the anchor empty.
        st74.positions.Add(new Vector2(0f, -0.9f));
        st74.positions.Add(new Vector2(-0.45f, -0.78f));
        st74.positions.Add(new Vector2(0.45f, -0.78f));
        st74.positions.Add(new Vector2(-0.78f, -0.45f));
        st74.positions.Add(new Vector2(0.78f, -0.45f));
        st74.positions.Add(new Vector2(0f, -0.4f));
        st74.positions.Add(new Vector2(-0.35f, -0.2f));
        st74.positions.Add(new Vector2(0.35f, -0.2f));
        st74.positions.Add(new Vector2(-0.9f, 0f));
        st74.positions.Add(new Vector2(0.9f, 0f));
        st74.positions.Add(new Vector2(-0.35f, 0.2f));
        st74.positions.Add(new Vector2(0.35f, 0.2f));
        st74.positions.Add(new Vector2(-0f, 0.4f));
        st74.positions.Add(new Vector2(-0.78f, 0.45f));
        st74.positions.Add(new Vector2(0.78f, 0.45f));
        st74.positions.Add(new Vector2(-0.45f, 0.78f));
        st74.positions.Add(new Vector2(0.45f, 0.78f));
        st74.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st74);//87
        Stack st75 = new Stack(StackType.Ring19big);
        // Ring19big is Ring18big with a coin at the anchor.
        st75.positions.Add(new Vector2(0f, -0.9f));
        st75.positions.Add(new Vector2(-0.45f, -0.78f));
        st75.positions.Add(new Vector2(0.45f, -0.78f));
        st75.positions.Add(new Vector2(-0.78f, -0.45f));
        st75.positions.Add(new Vector2(0.78f, -0.45f));
        st75.positions.Add(new Vector2(0f, -0.4f));
        st75.positions.Add(new Vector2(-0.35f, -0.2f));
        st75.positions.Add(new Vector2(0.35f, -0.2f));
        st75.positions.Add(new Vector2(-0.9f, 0f));
        st75.positions.Add(new Vector2(-0f, 0f));
        st75.positions.Add(new Vector2(0.9f, 0f));
        st75.positions.Add(new Vector2(-0.35f, 0.2f));
        st75.positions.Add(new Vector2(0.35f, 0.2f));
        st75.positions.Add(new Vector2(-0f, 0.4f));
        st75.positions.Add(new Vector2(-0.78f, 0.45f));
        st75.positions.Add(new Vector2(0.78f, 0.45f));
        st75.positions.Add(new Vector2(-0.45f, 0.78f));
        st75.positions.Add(new Vector2(0.45f, 0.78f));
        st75.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st75);//88
        Stack st76 = new Stack(StackType.Ring20big);
        // Ring20big adds an inner octagon of radius 0.5: (0, ±0.5), (±0.5, 0) and (±0.355,
        // ±0.355), where 0.355 × √2 is about 0.502.
        st76.positions.Add(new Vector2(0f, -0.9f));
        st76.positions.Add(new Vector2(-0.45f, -0.78f));
        st76.positions.Add(new Vector2(0.45f, -0.78f));
        st76.positions.Add(new Vector2(-0.78f, -0.45f));
        st76.positions.Add(new Vector2(0.78f, -0.45f));
        st76.positions.Add(new Vector2(0f, -0.5f));
        st76.positions.Add(new Vector2(-0.355f, -0.355f));
        st76.positions.Add(new Vector2(0.355f, -0.355f));
        st76.positions.Add(new Vector2(-0.9f, 0f));
        st76.positions.Add(new Vector2(-0.5f, 0f));
        st76.positions.Add(new Vector2(0.5f, 0f));
        st76.positions.Add(new Vector2(0.9f, 0f));
        st76.positions.Add(new Vector2(-0.355f, 0.355f));
        st76.positions.Add(new Vector2(0.355f, 0.355f));
        st76.positions.Add(new Vector2(-0.78f, 0.45f));
        st76.positions.Add(new Vector2(0.78f, 0.45f));
        st76.positions.Add(new Vector2(0f, 0.5f));
        st76.positions.Add(new Vector2(-0.45f, 0.78f));
        st76.positions.Add(new Vector2(0.45f, 0.78f));
        st76.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st76);//89
        Stack st76d = new Stack(StackType.Ring20dbig);
        // Ring20dbig is the Ring20big pattern with a diamond on the anchor.
        st76d.positions.Add(new Vector2(0f, -0.9f));
        st76d.positions.Add(new Vector2(-0.45f, -0.78f));
        st76d.positions.Add(new Vector2(0.45f, -0.78f));
        st76d.positions.Add(new Vector2(-0.78f, -0.45f));
        st76d.positions.Add(new Vector2(0.78f, -0.45f));
        st76d.positions.Add(new Vector2(0f, -0.5f));
        st76d.positions.Add(new Vector2(-0.355f, -0.355f));
        st76d.positions.Add(new Vector2(0.355f, -0.355f));
        st76d.positions.Add(new Vector2(-0.9f, 0f));
        st76d.positions.Add(new Vector2(-0.5f, 0f));
        st76d.diamondPositions.Add(new Vector2(0f, 0f));
        st76d.positions.Add(new Vector2(0.5f, 0f));
        st76d.positions.Add(new Vector2(0.9f, 0f));
        st76d.positions.Add(new Vector2(-0.355f, 0.355f));
        st76d.positions.Add(new Vector2(0.355f, 0.355f));
        st76d.positions.Add(new Vector2(-0.78f, 0.45f));
        st76d.positions.Add(new Vector2(0.78f, 0.45f));
        st76d.positions.Add(new Vector2(0f, 0.5f));
        st76d.positions.Add(new Vector2(-0.45f, 0.78f));
        st76d.positions.Add(new Vector2(0.45f, 0.78f));
        st76d.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st76d);//90
        Stack st77 = new Stack(StackType.Ring21big);
        // Ring21big is the twelve outer points, the eight of the inner octagon and a centre coin:
        // 12 + 8 + 1 = 21.
        st77.positions.Add(new Vector2(0f, -0.9f));
        st77.positions.Add(new Vector2(-0.45f, -0.78f));
        st77.positions.Add(new Vector2(0.45f, -0.78f));
        st77.positions.Add(new Vector2(-0.78f, -0.45f));
        st77.positions.Add(new Vector2(0.78f, -0.45f));
        st77.positions.Add(new Vector2(0f, -0.5f));
        st77.positions.Add(new Vector2(-0.355f, -0.355f));
        st77.positions.Add(new Vector2(0.355f, -0.355f));
        st77.positions.Add(new Vector2(-0.9f, 0f));
        st77.positions.Add(new Vector2(-0.5f, 0f));
        st77.positions.Add(new Vector2(0f, 0f));
        st77.positions.Add(new Vector2(0.5f, 0f));
        st77.positions.Add(new Vector2(0.9f, 0f));
        st77.positions.Add(new Vector2(-0.355f, 0.355f));
        st77.positions.Add(new Vector2(0.355f, 0.355f));
        st77.positions.Add(new Vector2(-0.78f, 0.45f));
        st77.positions.Add(new Vector2(0.78f, 0.45f));
        st77.positions.Add(new Vector2(0f, 0.5f));
        st77.positions.Add(new Vector2(-0.45f, 0.78f));
        st77.positions.Add(new Vector2(0.45f, 0.78f));
        st77.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st77);//91

        //star
        Stack st78 = new Stack(StackType.StarX8);
        // StarX8 is a 2x2 block at x ±0.2 and y 0 and 0.4, with one coin beyond each corner, 0.285
        // further out on both axes. That places the corners at (±0.485, -0.285) and (±0.485,
        // 0.685) around the block centre (0, 0.2).
        st78.positions.Add(new Vector2(-0.485f, -0.285f));
        st78.positions.Add(new Vector2(0.485f, -0.285f));
        st78.positions.Add(new Vector2(-0.2f, 0f));
        st78.positions.Add(new Vector2(0.2f, 0f));
        st78.positions.Add(new Vector2(-0.2f, 0.4f));
        st78.positions.Add(new Vector2(0.2f, 0.4f));
        st78.positions.Add(new Vector2(-0.485f, 0.685f));
        st78.positions.Add(new Vector2(0.485f, 0.685f));
        stacks.Add(st78);//92
        Stack st79 = new Stack(StackType.StarX9);
        // StarX9 is an X of nine through the anchor. Each diagonal steps 0.2 in x and 0.35 in y,
        // out to (±0.4, ±0.7).
        st79.positions.Add(new Vector2(-0.4f, -0.7f));
        st79.positions.Add(new Vector2(0.4f, -0.7f));
        st79.positions.Add(new Vector2(-0.2f, -0.35f));
        st79.positions.Add(new Vector2(0.2f, -0.35f));
        st79.positions.Add(new Vector2(-0f, 0f));
        st79.positions.Add(new Vector2(-0.2f, 0.35f));
        st79.positions.Add(new Vector2(0.2f, 0.35f));
        st79.positions.Add(new Vector2(-0.4f, 0.7f));
        st79.positions.Add(new Vector2(0.4f, 0.7f));
        stacks.Add(st79);//93
        Stack st80 = new Stack(StackType.StarX11);
        // StarX11 is StarX9 plus (0, ±0.7), which closes the top and bottom ends into rows of
        // three.
        st80.positions.Add(new Vector2(-0.4f, -0.7f));
        st80.positions.Add(new Vector2(0f, -0.7f));
        st80.positions.Add(new Vector2(0.4f, -0.7f));
        st80.positions.Add(new Vector2(-0.2f, -0.35f));
        st80.positions.Add(new Vector2(0.2f, -0.35f));
        st80.positions.Add(new Vector2(-0f, 0f));
        st80.positions.Add(new Vector2(-0.2f, 0.35f));
        st80.positions.Add(new Vector2(0.2f, 0.35f));
        st80.positions.Add(new Vector2(-0.4f, 0.7f));
        st80.positions.Add(new Vector2(0f, 0.7f));
        st80.positions.Add(new Vector2(0.4f, 0.7f));
        stacks.Add(st80);//94
        Stack st81 = new Stack(StackType.Star11);
        // Star11 has five arms out from a centre coin. The tips are on radius 0.8 at (0, -0.8),
        // (±0.76, -0.24) and (±0.48, 0.64). Each arm has a second coin at half the tip's offset,
        // e.g. (0.38, -0.12) for (0.76, -0.24). That gives 5 + 5 + 1 coins.
        st81.positions.Add(new Vector2(-0f, -0.8f));
        st81.positions.Add(new Vector2(0f, -0.4f));
        st81.positions.Add(new Vector2(-0.76f, -0.24f));
        st81.positions.Add(new Vector2(0.76f, -0.24f));
        st81.positions.Add(new Vector2(-0.38f, -0.12f));
        st81.positions.Add(new Vector2(0.38f, -0.12f));
        st81.positions.Add(new Vector2(-0f, 0f));
        st81.positions.Add(new Vector2(0.24f, 0.32f));
        st81.positions.Add(new Vector2(-0.24f, 0.32f));
        st81.positions.Add(new Vector2(0.48f, 0.64f));
        st81.positions.Add(new Vector2(-0.48f, 0.64f));
        stacks.Add(st81);//95
        Stack st82 = new Stack(StackType.Star12);
        // Star12 has six arms 60 degrees apart. The tips are on radius 0.9 at (0, ±0.9) and
        // (±0.78, ±0.45). The inner points are at (0, -0.45), (±0.39, ±0.22) and (0, 0.5), and the
        // anchor is left empty.
        st82.positions.Add(new Vector2(0f, -0.9f));
        st82.positions.Add(new Vector2(-0.78f, -0.45f));
        st82.positions.Add(new Vector2(0.78f, -0.45f));
        st82.positions.Add(new Vector2(0f, -0.45f));
        st82.positions.Add(new Vector2(-0.39f, -0.22f));
        st82.positions.Add(new Vector2(0.39f, -0.22f));
        st82.positions.Add(new Vector2(-0.39f, 0.22f));
        st82.positions.Add(new Vector2(0.39f, 0.22f));
        st82.positions.Add(new Vector2(-0.78f, 0.45f));
        st82.positions.Add(new Vector2(0.78f, 0.45f));
        st82.positions.Add(new Vector2(0f, 0.5f));
        st82.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st82);//96
        Stack st83 = new Stack(StackType.Star13);
        // Star13 is the Star12 pattern plus a coin at the anchor.
        st83.positions.Add(new Vector2(0f, -0.9f));
        st83.positions.Add(new Vector2(-0.78f, -0.45f));
        st83.positions.Add(new Vector2(0.78f, -0.45f));
        st83.positions.Add(new Vector2(0f, -0.45f));
        st83.positions.Add(new Vector2(-0.39f, -0.22f));
        st83.positions.Add(new Vector2(0.39f, -0.22f));
        st83.positions.Add(new Vector2(0f, 0f));
        st83.positions.Add(new Vector2(-0.39f, 0.22f));
        st83.positions.Add(new Vector2(0.39f, 0.22f));
        st83.positions.Add(new Vector2(-0.78f, 0.45f));
        st83.positions.Add(new Vector2(0.78f, 0.45f));
        st83.positions.Add(new Vector2(0f, 0.5f));
        st83.positions.Add(new Vector2(0f, 0.9f));
        stacks.Add(st83);//97
    }

    void FixedUpdate()
    {

    }

    /// <summary>
    /// Spawns exactly the template whose type equals stackType. Worked example: with the rocket
    /// height at 10 and heightY 6, the anchor y is 16; if x comes out as 1, Triangle3 puts coins at
    /// (0.8, 16), (1.2, 16) and (1, 16.35). Every spawned object, coin or diamond, gets the same
    /// velocity (0, velY), so the formation keeps its shape while it moves.
    /// </summary>
    public void SpawnCoins(float velY, float heightY, StackType stackType)
    {
        // These locals hide the x and y fields, so the anchor stored by the array overload stays
        // as it was. Random.Range over floats can return either end of -2.5..2.5, and with offsets
        // reaching ±0.9 coin x can land anywhere from -3.4 to 3.4.
        float x = Random.Range(-2.5f, 2.5f);
        // GameControl.instance and its rocket must exist here. The height is read once, so all
        // objects in the formation share the same base y.
        float y = GameControl.instance.rocket.height + heightY;

        // Find returns null when no template has this type, and the first loop then throws a
        // NullReferenceException before any coin is spawned.
        stack = stacks.Find(z => z.type == stackType);

        foreach (var pos in stack.positions)
        {
            // Coins are requested from the pool under the tag "Coin" and placed at anchor plus
            // offset with no rotation.
            coin = objectPooler.SpawnFromPool("Coin", new Vector2(pos.x+x, pos.y+y), Quaternion.identity);
            // The pooled object must carry a Rigidbody2D, since GetComponent returns null
            // otherwise and the assignment throws. Setting velocity here replaces any velocity the
            // object still had.
            coin.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, velY);
        }
        // Nine templates (the d-suffixed ones and Square3x3d) each hold exactly one diamond
        // offset, and all others hold none, so this loop runs once or not at all.
        foreach (var pos in stack.diamondPositions)
        {
            diamond = objectPooler.SpawnFromPool("Diamond", new Vector2(pos.x+x, pos.y+y), Quaternion.identity);
            diamond.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, velY);
        }
    }
    /// <summary>
    /// Picks one type from stackTypeArray, then spawns it the same way as the single-type overload,
    /// but stores the anchor in the x and y fields and the choice in currentStackType. A type
    /// listed twice in the array is twice as likely to be chosen.
    /// </summary>
    public void SpawnCoins(float velY, float heightY, StackType[] stackTypeArray)
    {
         x = Random.Range(-2.5f, 2.5f);
         y = GameControl.instance.rocket.height + heightY;
        // Random.Range with ints excludes the upper bound, so the index runs 0 to Length - 1; with
        // three types each has a one in three chance. An empty array throws, because
        // Random.Range(0, 0) returns 0 and there is no element 0. A null array throws on Length.
        currentStackType = stackTypeArray[Random.Range(0, stackTypeArray.Length)];
        // The predicate reads the currentStackType field when Find runs, which is right after it
        // was assigned. A type with no template leaves stack null and the loop below throws.
        stack = stacks.Find(z => z.type == currentStackType);

        foreach(var pos in stack.positions)
        {
            // Coins are spawned before diamonds in both overloads, so when a template has a
            // diamond, the diamond is the last object taken from the pool.
            coin = objectPooler.SpawnFromPool("Coin", new Vector2(pos.x + x, pos.y + y), Quaternion.identity);
            coin.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, velY);
        }
        foreach (var pos in stack.diamondPositions)
        {
            // The diamond gets the same velocity as the coins, so it keeps its place inside the
            // formation, for example at the centre of a ring.
            diamond = objectPooler.SpawnFromPool("Diamond", new Vector2(pos.x + x, pos.y + y), Quaternion.identity);
            diamond.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, velY);
        }
    }
}
