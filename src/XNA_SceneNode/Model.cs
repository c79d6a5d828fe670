/*
 * Holds a scene graph of a ship body with two arm subtrees, plus a separate list of falling
 * bullets, and advances both each time updateSimulation runs. Each update reads elapsed time,
 * moves bullets and counts overlaps with the two palm nodes' world bounds, tries to spawn a bullet
 * about every half second, drops bullets that leave the world box, and turns both palms. drawModel
 * draws the grid, then the scene inside a pushed model transform, then the bullets after the pop.
 */
using System;
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;

namespace XNA_SceneNode
{
    public class Model
    {

    /// <summary>
    /// Root of the graph; the body, line and point nodes all hang from it, so moveCharacterX shifts
    /// them together.
    /// </summary>
    private UWB_SceneNode mScene;
    /// <summary>
    /// Palm nodes taken from the two arms; updateSimulation both tests bullets against their bounds
    /// and rewrites their rotation.
    /// </summary>
    private UWB_SceneNode mLeftPalmNode;
    private UWB_SceneNode mRightPalmNode;
    private UWB_SceneNode mActiveNode;

    /// <summary>
    /// Bullets live outside the scene graph, so they are updated, culled and drawn apart from
    /// mScene.
    /// </summary>
    private UWB_PrimitiveList mBullets;

    /// <summary>
    /// Collects elapsed seconds between spawn attempts and goes back to 0 once it passes 0.5.
    /// </summary>
    private float mSecondCounter;

    /// <summary>
    /// Running total of bullet-palm overlaps; it is never reset.
    /// </summary>
    private int mHitCount;

    private UWB_XNADrawHelper mDrawHelper;
    private UWB_BoundingBox mWorldBounds;
    private UWB_Clock mStopWatch;

    public Model()
    {           
        // Scene and body coordinates   
        mScene = new UWB_SceneNode("Scene");
        UWB_SceneNode body = new UWB_SceneNode("Body");
        mScene.insertChildNode(body);

	    // Active node is always the scene node     
        mActiveNode = mScene;
        
        // Create body primitives
        UWB_PrimitiveList spShipPrim = new UWB_PrimitiveList();


        //Creating body of ship
        UWB_PrimitiveRectangle bodyRectangle = new UWB_PrimitiveRectangle();
        // The hull is a 2-by-10 rectangle centred on the body origin, with a translucent circle of
        // radius 1.75 over its middle.
        bodyRectangle.setCorners(new Vector3(-1f, -5.0f, 0.0f), new Vector3(1f, 5f, 0));
        bodyRectangle.setFlatColor(new Microsoft.Xna.Framework.Graphics.Color(50, 50, 255));
        bodyRectangle.setShadeMode(eShadeMode.eFlat);
        spShipPrim.append(bodyRectangle);
        
        //Creating middle of ship
        UWB_PrimitiveCircle bodyCircle = new UWB_PrimitiveCircle();
        bodyCircle.setCenter(0f, 0f, 0.0f); 
        bodyCircle.setRadius(1.75f);
        bodyCircle.setFlatColor(new Microsoft.Xna.Framework.Graphics.Color(0, 0, 100, 100));       
        bodyCircle.setShadeMode(eShadeMode.eFlat);
        spShipPrim.append(bodyCircle);


        body.setPrimitive(spShipPrim);


        //Creating 2 arms

        CArm leftArm = new CArm(new Vector3(1.0f, 4.0f, 0.0f), "LeftArm");
        // The arms sit at y=+4 and y=-4 in body space; the body's 90 degree rotation below turns
        // that vertical spread into a horizontal one.
        CArm rightArm = new CArm(new Vector3(1.0f, -4.0f, 0.0f), "RightArm");

        // Palm references are captured here and used later by updateSimulation for bounds tests
        // and rotation.
        mLeftPalmNode = leftArm.GetPalmNode();
        mRightPalmNode = rightArm.GetPalmNode();

        //insert arms as child nodes
        body.insertChildNode(leftArm);
        body.insertChildNode(rightArm);

        UWB_XFormInfo body_xform = body.getXFormInfo();
        // Turning the body 90 degrees lays the ship on its side, and the move to y=-6 puts it in
        // the lower half of the -10..10 world, below where bullets spawn at y=10.
        body_xform.setRotationDegrees(90);
        body_xform.setTranslation(new Vector3(0, -6, 0));
        body.setXFormInfo(body_xform);

        


        // Vertex lines
        UWB_SceneNode line0 = new UWB_SceneNode("Line Node");
        // The line and point nodes hang directly off the root, so they shift with moveCharacterX
        // but do not take the body's rotation.
        mScene.insertChildNode(line0);
        UWB_PrimitiveList line_prim = new UWB_PrimitiveList();
        
        UWB_PrimitiveLine line1 = new UWB_PrimitiveLine();
        line1.setStartPoint(1.0f, 1.0f, 0f);
        line1.setEndPoint(5.0f, 5.0f, 0f);

        line_prim.append(line1);
        line1 = new UWB_PrimitiveLine();
        line1.setStartPoint(2.0f, 5.0f, 0f);
        line1.setEndPoint(10.0f, 10.0f, 0f);

        line_prim.append(line1);
        line0.setPrimitive(line_prim);
        
        //Vertex points
        UWB_SceneNode pointsnode = new UWB_SceneNode("Point Node");
        mScene.insertChildNode(pointsnode);
        line_prim = new UWB_PrimitiveList();
        UWB_PrimitivePoint point = new UWB_PrimitivePoint();
        point.setPointSize(20);
        point.setLocation(0f, 0f, 0);
        line_prim.append(point);
        point = new UWB_PrimitivePoint();
        point.setPointSize(12);
        point.setLocation(4.0f, 8.0f, 0);
        line_prim.append(point);
        pointsnode.setPrimitive(line_prim);
        
        mBullets = new UWB_PrimitiveList();
        mDrawHelper = new UWB_XNADrawHelper();
        mStopWatch = new UWB_Clock();
        
        // This box sets the grid extent, the bullet spawn range and the culling limit.
        mWorldBounds = new UWB_BoundingBox(new Vector3(-10, -10, 0), 
			new Vector3(+10, +10, 0));
    }

    public UWB_SceneNode GetRootNode()
    {
        return mScene;
    }

    /// <summary>
    /// Both loops walk bullets from the last index down, so deleting the current entry never shifts
    /// a bullet still to be visited.
    /// </summary>
    public void updateSimulation()
    {
        // Read once per call; the same value moves every bullet and feeds the spawn timer.
        float seconds = mStopWatch.getSecondsElapsed();

        int n_bullets = mBullets.count();
        eLevelofDetail lod = mDrawHelper.getLod();                              
        
        UWB_BoundingBox left_palm_bounds = new UWB_BoundingBox();
        UWB_BoundingBox right_palm_bounds = new UWB_BoundingBox();                    
        
        // The model transform is reset before the palm bounds are computed, so they are gathered
        // from the root rather than from whatever the helper held before.
        mDrawHelper.initializeModelTransform();
        
        mScene.getNodeBounds(mLeftPalmNode, ref left_palm_bounds, mDrawHelper, false); 
        mScene.getNodeBounds(mRightPalmNode, ref right_palm_bounds, mDrawHelper, false);

        int old_hit_count = mHitCount;
        
        int i;
        UWB_Primitive prim;

        for(i = n_bullets-1; i >=0; i--)
        {
            prim = mBullets.primitiveAt(i);
            if(prim != null)
            {
                prim.update(seconds);
                UWB_BoundingVolume bv = prim.getBoundingVolume(lod);
                // A bullet with no bounding volume is removed at once and skips the hit tests.
                if(bv == null)
                {
                    mBullets.deletePrimitiveAt(i);
                }
                else if(left_palm_bounds.intersects(bv))
                {
                    // A bullet counts against at most one palm per call, left first. Its collision
                    // response does not move it, so a bullet that stays over a palm adds a hit on
                    // every call.
                    prim.collisionResponse(mLeftPalmNode.getPrimitive(), left_palm_bounds.getCenter());
                    ++mHitCount;
                }
                else if(right_palm_bounds.intersects(bv))
                {
                    prim.collisionResponse(mRightPalmNode.getPrimitive(), right_palm_bounds.getCenter());
                    ++mHitCount;
                }
            }
        }

        // The status text only changes when this call added hits.
        if(old_hit_count != mHitCount)
        {
            String msg = "Hit Count = " + mHitCount;
            UWB_Utility.echoToStatusArea(msg);
        }


//     APPLICATION SPECIFIC
        mSecondCounter += seconds;

        // With 0.3-second frames the counter reaches 0.6 on the second call, makes a spawn
        // attempt, and drops the extra 0.1 by resetting to 0.
        if(mSecondCounter > 0.5f)
        {
            mSecondCounter = 0; 
            CreateNewBullet();
        }

        // The count is read again because the first loop may have deleted bullets and
        // CreateNewBullet may have added one.
        n_bullets = mBullets.count();

        for(i = n_bullets-1; i >=0; i--)
        {
            prim = mBullets.primitiveAt(i);
            if(prim != null)
            {                
                UWB_BoundingVolume bv = prim.getBoundingVolume(lod);
                // Removes bullets whose bounds no longer touch the world box, such as those that
                // fell below y=-10 or drifted past x=-10.
                if( (bv == null) || (!bv.intersects(mWorldBounds)))
                {
                    mBullets.deletePrimitiveAt(i);
                }
            }
        }

//     APPLICATION SPECIFIC
        // now update the leftArm Node
        UWB_XFormInfo left_xform = mLeftPalmNode.getXFormInfo();
        // The angle steps by a fixed amount per call, not scaled by seconds, so the spin rate
        // follows the update rate.
        float left_angle = left_xform.getRotationInDegrees();       
        left_xform.setPivot(new Vector3(5, 4, 0));
        left_angle += 10;

        // Wraps past 360: 355 plus 10 gives 365, which is stored as 5.
        if(left_angle > 360)
            left_angle -= 360;

        left_xform.setRotationDegrees(left_angle);
        mLeftPalmNode.setXFormInfo(left_xform);



        UWB_XFormInfo right_xform = mRightPalmNode.getXFormInfo();
        float right_angle = right_xform.getRotationInDegrees();       
        right_xform.setPivot(new Vector3(5, -4, 0));
        right_angle -= 15;
        
        // The right palm turns the other way by 15 per call; -355 minus 15 gives -370, which is
        // stored as -10.
        if(right_angle < -360)
            right_angle += 360;

        right_xform.setRotationDegrees(right_angle);
        mRightPalmNode.setXFormInfo(right_xform);
    }

    /// <summary>
    /// For the box set in the constructor both values come out as 20.
    /// </summary>
    public void getWorldBounds(ref float width, ref float height)
    {
        width = mWorldBounds.width();
        height = mWorldBounds.height();
    }

    public UWB_BoundingBox getWorldBounds()
    {
        return mWorldBounds;
    }

   

    /// <summary>
    /// Draws one line per unit from min up to but not including max, so a -10..10 box gives 20
    /// horizontal and 20 vertical lines. The lines at 0 use axisColor to mark the axes, and the
    /// colour is then set back.
    /// </summary>
    public void drawGrid(UWB_DrawHelper drawHelper, UWB_BoundingBox bounds)
    {
        Microsoft.Xna.Framework.Graphics.Color gridColor = new Microsoft.Xna.Framework.Graphics.Color(150, 150, 150);
        Microsoft.Xna.Framework.Graphics.Color axisColor = new Microsoft.Xna.Framework.Graphics.Color(130, 30, 30);

        drawHelper.setColor1(gridColor);
        drawHelper.setColor1(gridColor);

        Vector3 min = bounds.getMin();
        Vector3 max = bounds.getMax();

        // draws horizontal LinePrimitives

        for (float i = min.Y; i < max.Y; ++i)
        {
            // Exact equality only reaches the axis when min is a whole number, as with -10 here; a
            // fractional min would step past 0 and draw no axis colour.
            if (i == 0)
            {
                drawHelper.setColor1(axisColor);
                drawHelper.setColor2(axisColor);
                drawHelper.drawLine(new Vector3(min.X, i, 0), new Vector3(max.X, i, 0));
                drawHelper.setColor1(gridColor);
                drawHelper.setColor2(gridColor);
            }
            else
            {
                drawHelper.setColor1(gridColor);
                drawHelper.setColor2(gridColor);
                drawHelper.drawLine(new Vector3(min.X, i, 0), new Vector3(max.X, i, 0));
            }
        }

        // draws vertical LineDrawPrimitives
        for (float i = min.X; i < max.X; ++i)
        {
            if (i == 0)
            {
                drawHelper.setColor1(axisColor);
                drawHelper.setColor2(axisColor);
                drawHelper.drawLine(new Vector3(i, min.Y, 0), new Vector3(i, max.Y, 0));
                drawHelper.setColor1(gridColor);
                drawHelper.setColor2(gridColor);
            }
            else
            {
                drawHelper.setColor1(gridColor);
                drawHelper.setColor2(gridColor);
                drawHelper.drawLine(new Vector3(i, min.Y, 0), new Vector3(i, max.Y, 0));
            }
        }

    }
    public UWB_BoundingBox getWorldBound()
    {
        return mWorldBounds;
    }
    
    public void drawModel()
    {
        // Initialize Model Xform                
        mDrawHelper.initializeModelTransform();

        // Draw the grid
        this.drawGrid(mDrawHelper, mWorldBounds);
                
        // I dont want accum this transformation
        mDrawHelper.pushModelTransform();
        
        // Draw the actual Model
        eLevelofDetail lod = mDrawHelper.getLod();  
        mScene.draw(lod, mDrawHelper);

        // Bullets are drawn after the pop, so the scene's transform is not applied to their
        // positions.
        mDrawHelper.popModelTransform();
        
        mBullets.draw(lod, mDrawHelper);
    }

    /// <summary>
    /// Only X of the root translation is overwritten and Y and Z keep their values; bullets, being
    /// outside the graph, do not move.
    /// </summary>
    public void moveCharacterX(float x)
    {
        UWB_XFormInfo xform = mScene.getXFormInfo();

        Vector3 pos = xform.getTranslation();
        pos.X = x;
        xform.setTranslation(pos);
        mScene.setXFormInfo(xform);
    }




    /// <summary>
    /// x is drawn across the whole world width and the bullet starts at the top edge, y=10; the
    /// 0..5 draw only decides whether a bullet is made, passing at 2 or less.
    /// </summary>
    private void CreateNewBullet() //spawns in an Arm (bullet) at a spot in the world.
    {                
        Vector3 worldMin = mWorldBounds.getMin();
        Vector3 worldMax = mWorldBounds.getMax();

        float x = UWB_Utility.UWB_RandomNumber(worldMin.X, worldMax.X);
        float y = UWB_Utility.UWB_RandomNumber(0, 5);


        if (y <= 2) //2/5 chance to spawn in an arm (bullet)
        {
            mBullets.append(new CPrimitiveArm(x, worldMax.Y, 0));
        }

    }

    /// <summary>
    /// mActiveNode starts as the root and changes only through this setter.
    /// </summary>
    public void setActiveNode(UWB_SceneNode n) { mActiveNode = n; }
    public UWB_SceneNode getActiveNode() { return mActiveNode; }

}
}
