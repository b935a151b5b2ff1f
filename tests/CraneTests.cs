/*
 * Tests the crane level. CranScript draws two lines from fixed anchors, brings three holes onto
 * marked positions and enables their colliders, and stretches its pipe or moves its hook on button
 * messages. It holds the logs kinematic while moving and frees them on stop. WoodScript pieces
 * ride a question mark and fill the holes in order on hitting the wall. RoopLine1 redraws its rope
 * to the pot each frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Opening;
using static Scene;

public class CraneTests
{
    /// <summary>
    /// Fields set by hand go in before Link. The holes then get disabled colliders, and the hole
    /// positions get x 1, 2 and 3 at y -3, which the tests expect the holes to reach.
    /// </summary>
    static CranScript Crane()
    {
        Level(5);
        var buttons = Buttons<Button_Script>(2);
        var crane = Add<CranScript>("CranScript", 0, 0);
        crane.buttonScript = buttons;
        crane.line1 = Add<LineRenderer>("line1", 0, 0);
        crane.line2 = Add<LineRenderer>("line2", 0, 0);
        crane.trainingScript = Add<Training_Script>("Training_Script", 0, 0);
        crane.trainingScript.things = new[] { Make("log1", 0, 0, typeof(Rigidbody2D)), Make("log2", 0, 0, typeof(Rigidbody2D)) };
        Link(crane);
        foreach (var hole in new[] { crane.hole, crane.hole1, crane.hole2 }) hole.AddComponent<CircleCollider2D>().enabled = false;
        crane.holePosition.transform.position = new Vector3(1, -3, 0);
        crane.holePosition1.transform.position = new Vector3(2, -3, 0);
        crane.holePosition2.transform.position = new Vector3(3, -3, 0);
        return crane;
    }

    /// <summary>
    /// True only while every log's body is kinematic. The moving commands set this and the stop
    /// commands undo it.
    /// </summary>
    static bool Kinematic(CranScript crane) { return crane.trainingScript.things.All(t => t.GetComponent<Rigidbody2D>().isKinematic); }

    [Fact]
    public void CraneMovesItsPipeHookAndHolesAndHoldsTheLoadStill()
    {
        var crane = Crane();
        ShowAds.Instance.InitializeAdmobInterstitial();
        crane.lineAttach2.transform.position = new Vector3(4, 5, 0);
        crane.line1StartingOrigin.transform.position = new Vector3(-4, 5, 0);
        Host.Frame();
        Assert.True(AdShown());
        Assert.Equal(1, Played("buttonComingSound"));
        // After one frame, line1 starts at line1StartingOrigin and line2 ends at lineAttach2.
        Assert.Equal(new Vector3(-4, 5, 0), crane.line1.positions[0]);
        Assert.Equal(new Vector3(4, 5, 0), crane.line2.positions[1]);
        // The first hole reaches its position, and its collider turns on, only between 3.9 and 4.1
        // seconds.
        Host.Run(3.9f);
        Assert.False(crane.hole.GetComponent<CircleCollider2D>().enabled);
        Host.Run(0.2f);
        Assert.Equal(new Vector3(1, -3, 0), crane.hole.transform.position);
        Assert.True(crane.hole.GetComponent<CircleCollider2D>().enabled);

        crane.gameObject.SendMessage("RightSideScale");
        Assert.True(Kinematic(crane));
        Host.Run(3.6f);
        // After 3.6 seconds of RightSideScale the pipe's scale has reached (-1, 0.7567568, 1).
        Assert.Equal(new Vector3(-1, 0.7567568f, 1), crane.stretchPipe.transform.localScale);
        crane.gameObject.SendMessage("LeftSideScale");
        Host.Run(2);
        // ItweenStop halts the pipe where two seconds of LeftSideScale left it, with x between
        // -0.7 and -0.4, and frees the logs.
        crane.gameObject.SendMessage("ItweenStop");
        Assert.False(Kinematic(crane));
        var pipe = crane.stretchPipe.transform.localScale;
        Host.Run(2);
        Assert.Equal(pipe, crane.stretchPipe.transform.localScale);
        Assert.InRange(pipe.x, -0.7f, -0.4f);

        crane.gameObject.SendMessage("UpSideScale");
        Assert.True(Kinematic(crane));
        Host.Run(1);
        // UpSideScale lifts kunda to y 2 within a second and DownSideScale brings it back to 1 in
        // half a second. WireStop then keeps it there.
        Assert.Equal(2f, crane.kunda.transform.position.y, 4);
        crane.gameObject.SendMessage("DownSideScale");
        Host.Run(0.5f);
        Assert.Equal(1f, crane.kunda.transform.position.y, 4);
        crane.gameObject.SendMessage("WireStop");
        Host.Run(0.5f);
        Assert.Equal(1f, crane.kunda.transform.position.y, 4);
        Assert.False(Kinematic(crane));

        crane.Hole1();
        crane.Hole2();
        Host.Run(4.1f);
        Assert.Equal(new Vector3(2, -3, 0), crane.hole1.transform.position);
        Assert.Equal(new Vector3(3, -3, 0), crane.hole2.transform.position);
        Assert.True(crane.hole1.GetComponent<CircleCollider2D>().enabled && crane.hole2.GetComponent<CircleCollider2D>().enabled);
    }

    /// <summary>
    /// The crane's own script is disabled. Clones are instantiated from the first piece after its
    /// frame has run, so they copy its state at that point.
    /// </summary>
    static WoodScript[] Pieces(int count, out CranScript crane)
    {
        crane = Crane();
        crane.enabled = false;
        var wood = Add<WoodScript>("wood", 0, 0);
        wood.gameObject.AddComponent<CircleCollider2D>();
        wood.cranScript = crane;
        wood.button_Script = Buttons<Button_Script1>(2);
        Link(wood);
        wood.hole00Position.transform.position = new Vector3(1, -3, 0);
        wood.hole11Position.transform.position = new Vector3(2, -3, 0);
        wood.hole22Position.transform.position = new Vector3(3, -3, 0);
        Make("Caran");
        Host.Frame();
        return Enumerable.Range(0, count).Select(i => i == 0 ? wood : ((GameObject)Object.Instantiate(wood.gameObject, Vector3.zero, Quaternion.identity)).GetComponent<WoodScript>()).ToArray();
    }

    [Fact]
    public void PiecesRideTheQuestionMarkAndFillTheHolesInOrder()
    {
        var pieces = Pieces(3, out var crane);
        var questionMark = Add<CircleCollider2D>("questionMark", 0, 5);
        var wall = Add<CircleCollider2D>("wall1", 0, 0);
        pieces[0].gameObject.SendMessage("OnTriggerEnter2D", questionMark);
        questionMark.transform.position = new Vector3(0, 6, 0);
        // The piece follows the question mark at once and keeps its offset: moving the mark from y
        // 5 to y 6 takes the piece from y 0 to y 1.
        Assert.Equal(new Vector3(0, 1, 0), pieces[0].transform.position);
        foreach (var piece in pieces) piece.gameObject.SendMessage("OnTriggerEnter2D", wall);
        // Three wall hits count three holes. They play veryNiceSound twice, actionCompleteSound
        // once per hit and buttonComingSound once.
        Assert.Equal(3, crane.holeNumber);
        Assert.Equal(2, Played("veryNiceSound"));
        Assert.Equal(3, Played("actionCompleteSound"));
        Assert.Equal(1, Played("buttonComingSound"));
        Host.Run(4.1f);
        // Piece i ends on hole position i + 1, parented to Caran, with its collider removed.
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(new Vector3(i + 1, -3, 0), pieces[i].transform.position);
            Assert.Equal("Caran", pieces[i].transform.parent.name);
            Assert.Null(pieces[i].GetComponent<CircleCollider2D>());
        }
        Assert.Equal(new Vector3(2, -3, 0), crane.hole1.transform.position);
        Assert.Equal(new Vector3(3, -3, 0), crane.hole2.transform.position);
    }

    [Fact]
    public void AFourthPieceOnlyBringsTheButtons()
    {
        var pieces = Pieces(4, out var crane);
        var wall = Add<CircleCollider2D>("wall1", 0, 0);
        foreach (var piece in pieces) piece.gameObject.SendMessage("OnTriggerEnter2D", wall);
        // The fourth hit only brings the buttons a second time and leaves that piece at the
        // origin.
        Host.Run(2.1f);
        Assert.Equal(2, Played("buttonComingSound"));
        Assert.Equal(Vector3.zero, pieces[3].transform.position);
    }

    [Fact]
    public void RopeRunsFromItsOriginToThePotEveryFrame()
    {
        Level(5);
        var rope = Add<RoopLine1>("RoopLine1", 0, 0);
        rope.lineToBulb = Add<LineRenderer>("rope", 0, 0);
        rope.lineStartingOrigin = Make("origin", 1, 4);
        rope.Pot = Make("Pot", 2, -1);
        Host.Frame();
        // The pot moves between the two frames, so the second end point shows the rope is redrawn
        // each frame.
        rope.Pot.transform.position = new Vector3(3, -2, 0);
        Host.Frame();
        Assert.Equal(new Vector3(1, 4, 0), rope.lineToBulb.positions[0]);
        Assert.Equal(new Vector3(3, -2, 0), rope.lineToBulb.positions[1]);
    }
}
