/*
 * Runs a top-down maze game on a scene graph. The player's hull moves between fixed walls and
 * shoots drifting asteroids, and the round ends when the hull touches a bar carried by one of five
 * ships circling the spaceport. The constructor builds the lasting node tree and then calls
 * resetGame, which renews everything a restart needs: primitives, walls, asteroids and counters.
 * updateSimulation is built to run once per frame: it reads the clock, polls the keyboard, runs
 * the collision passes, moves asteroids, ships and particles, and tests for docking last.
 * Asteroids and bullets live outside the node tree, so explicit loops move, collide and draw them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UWBGL_XNA_Lib13;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using System.Media;
using Microsoft.Xna.Framework.Content;

namespace XNA_SceneNode
{
    /// <summary>
    /// Holds all game state in fields that the per-frame update, the input handler, the collision
    /// passes and the teleport effect read and write in turn, so the order of calls inside
    /// updateSimulation matters.
    /// </summary>
    class SpaceRace
    {
        /// <summary>
        /// Both camera pairs have the same width-to-height ratio (120/66 = 180/99 ≈ 1.82), and the
        /// far pair is 1.5 times the close pair.
        /// </summary>
        public const int CameraCloseX = 120;
        public const int CameraCloseY = 66;
        public const int CameraFarX = 180;
        public const int CameraFarY = 99;
        private bool exploded;
        /// <summary>
        /// True from docking until resetGame. While set, keyboard input is ignored, the hull is
        /// skipped by the wall and asteroid tests, and getHeroPos reports the spaceport position
        /// instead of the hull translation.
        /// </summary>
        private bool hullFreeze;
        
		/// <summary>
		/// Root of the drawn tree. Walls, spaceport, ships and the hull chain hang under it;
		/// asteroids, bullets and explosion particles do not and are drawn separately.
		/// </summary>
		UWB_SceneNode mScene;

        #region Declare Key  stuff
        //You should declare your scene nodes as class level variables here:
        //-----------------------------------------------------------
        private UWB_SceneNode mHullRef;
        /// <summary>
        /// mHullRef2 sits between mHullRef and mHull. During play both keep identity transforms
        /// from resetGame, so mHull's translation is already a world position. Docking loads them
        /// with the spaceport's translation and spin so the hull is carried around.
        /// </summary>
        private UWB_SceneNode mHullRef2;

        /// <summary>
        /// Collision tests, firing and getHeroPos all read this node's translation as the hero's
        /// position.
        /// </summary>
        private UWB_SceneNode mHull;
        private UWB_SceneNode mGunBase;
        private UWB_SceneNode mGun;

        /// <summary>
        /// Its primitive is wallList, which resetGame rebuilds and re-attaches on every restart.
        /// </summary>
        private UWB_SceneNode mWalls;

        /// <summary>
        /// Expected to have exactly five ship children, each with its bar as child 0.
        /// collideHeroWithSpaceport and the ship loop in updateSimulation index into that layout.
        /// </summary>
        private UWB_SceneNode mSpaceport;

        //create array for asteroids
        private UWB_Array<UWB_SceneNode> asteroids;

        //create gun line (child to mGunBase)
        private UWB_PrimitiveLine gun;

        //create gun base (child to mHull)
        private UWB_PrimitiveRectangle gunBase;

        //create background rectangle
        private UWB_PrimitiveRectangle background;

        //create explosion list
        private UWB_PrimitiveList explosion;

        //create Hull list;
        private UWB_PrimitiveList hullList;
        
        //create bullet list
        private UWB_PrimitiveList mBullets;
        
        //create wall list
        private UWB_PrimitiveList wallList;

        //shooting sound
        private SoundPlayer laserSound;
        /// <summary>
        /// Seconds since the last shot, compared against mRateOfFire. Starting at 1.0 lets the
        /// first press of Space fire at once, since 1.0 exceeds both 0.15 and 0.4.
        /// </summary>
        private float mLastBulletTime;

        //explosion sound
        private SoundPlayer acidWave;

        #endregion

        #region Declare Key Variables
        // now declare all game logic variables here
        // ----------------------------------------------------------
        private int mScore;
        /// <summary>
        /// Kept as a float so fractions of a second accumulate. resetGame sets it to 180, and it
        /// drops only on Play frames that follow another Play frame.
        /// </summary>
        private float mSecondsLeft;
        /// <summary>
        /// Seconds since the most recent asteroid destruction. It keeps growing when there are no
        /// particles and is reset to 0 by each new explosion.
        /// </summary>
        private float mExplosionCounter;
        /// <summary>
        /// Decremented once per teleport started. Shift does nothing once it reaches 0.
        /// </summary>
        private int mTeleportsLeft;
        private float mLastTeleportTime;
        /// <summary>
        /// Overwritten from asteroids.count() on every Play frame, so values set through the
        /// property last only until the next update.
        /// </summary>
        private int mAsteroidsLeft;
        /// <summary>
        /// Minimum seconds between shots. updateGameDifficulty rewrites it every frame from
        /// mDifficulty.
        /// </summary>
        private float mRateOfFire;
        #endregion

        #region Declare Easy Access Properties

        /// <summary>
        /// Score can go negative: each shot costs 1 and each teleport 50, so firing right after a
        /// reset leaves it at -1.
        /// </summary>
        public int Score
        {
            get
            { return mScore; }
            set { mScore = value; }
        }
        public int SecondsLeft
        {
            get
            {
                // Truncates toward zero, so 12.9 seconds left reads as 12. The setter stores the
                // whole number back into the float.
                return (int)mSecondsLeft;
            }
            set {mSecondsLeft = value; }

        }
        public int TeleportsLeft
        {
            get {
                return mTeleportsLeft;
            }
            set
            {
                mTeleportsLeft = value;
            }
        }

        public int AsteroidsLeft
        {
            get
            {
                return mAsteroidsLeft;
            }
            set
            {
                mAsteroidsLeft = value;
            }
        }
        #endregion

         #region Declare Easy Access Enums
        public enum Difficulty { Easy, Hard };
        /// <summary>
        /// Read at the start of every updateSimulation call, so a change takes effect on the next
        /// frame even while paused.
        /// </summary>
        private Difficulty mDifficulty = Difficulty.Easy;

        public enum GameState { Play, Pause };
        private GameState mGameState = GameState.Play;
        /// <summary>
        /// State seen on the previous updateSimulation call. Comparing it with mGameState detects
        /// the first frame after a pause.
        /// </summary>
        private GameState mPreviousGameState = GameState.Play;

        public enum GamePlay { InPlay, Over };
        /// <summary>
        /// Set to Over when the hull docks and back to InPlay by resetGame.
        /// </summary>
        private GamePlay mGameOver;

        /// <summary>
        /// The two teleport phases. Shift sets fading only when appearing is false, and
        /// teleportFade clears fading before it sets appearing, so at most one of the two is true
        /// at a time. They run in the order fading, appearing, neither.
        /// </summary>
        private bool fading;
        private bool appearing;

        public enum Zoom {Close, Far };
        private Zoom mZoom = Zoom.Close;
        #endregion

        #region Declare Easy Access enum Properties
        public Difficulty gameDifficulty
        {
            get
            {
                return mDifficulty;
            }
            set { mDifficulty = value; }
        }

        public GameState gameGameState
        {
            get {
                return mGameState;
            }
            set { mGameState = value; }
        }

        public GamePlay GameOver
        {
            get { return mGameOver; }
            set { mGameOver = value; }
        }

        public Zoom gameZoom 
        {
            get {
                return mZoom;
            }
            set { mZoom = value; }
        }
        #endregion

        #region Declare Application Level Variables

        public UWB_XNADrawHelper DrawHelper
        {
            get { return mDrawHelper; }
            set { mDrawHelper = value; }
        }
        /// <summary>
        /// Also serves as a scratch matrix stack for collideHeroWithSpaceport and fireBullet, which
        /// push before composing transforms and pop afterwards so drawing is not disturbed.
        /// </summary>
        UWB_XNADrawHelper mDrawHelper;

        public UWB_BoundingBox WorldBounds
        {
            get {return mWorldBounds;}
            set { mWorldBounds = value;}
        }
        UWB_BoundingBox mWorldBounds;

        /// <summary>
        /// updateSimulation also replaces this clock on its own when play resumes, so a reference
        /// taken from here can go stale.
        /// </summary>
        public UWB_Clock StopWatch
        {
            get { return mStopWatch; }
            set { mStopWatch = value;}
        }
        //------------------------------------------------------------
        UWB_Clock mStopWatch; // used for UpdateFrame frame advance
        #endregion

        /// <summary>
        /// Seconds into the current spaceport texture cycle. It wraps to 0 after 3.2 seconds.
        /// </summary>
        private float mLastSpacePortUpdate;

        // Default Constructor
        public SpaceRace()
        {
            // create our root node here

            mScene = new UWB_SceneNode("Scene");

            #region Create Hull nodes here
            // Created once here and kept across restarts. resetGame only swaps its primitive and
            // rewrites its transform.
            mHull = new UWB_SceneNode("Hull");

            //Create Hull ref nodes
            mHullRef = new UWB_SceneNode();
            // The two unnamed reference nodes that carry the hull during docking. resetGame gives
            // them fresh transforms and zero spin.
            mHullRef2 = new UWB_SceneNode();
            #endregion

            #region Create Gun nodes here
            mGunBase = new UWB_SceneNode("Gun Base");
            mGun = new UWB_SceneNode("Gun");
            #endregion

            #region Create Other nodes
            mWalls = new UWB_SceneNode("Walls");
            mSpaceport = new UWB_SceneNode("SpacePort");

            explosion = new UWB_PrimitiveList();
            #endregion

            #region Build our graphs
            // The tree becomes Scene → Walls, SpacePort, mHullRef → mHullRef2 → Hull → Gun Base →
            // Gun. The gun base and gun are children of the hull, so they move and turn with it.
            mScene.insertChildNode(mWalls);
            mScene.insertChildNode(mSpaceport);
            mHullRef2.insertChildNode(mHull);
            mHullRef.insertChildNode(mHullRef2);
            mScene.insertChildNode(mHullRef);                   
            mHull.insertChildNode(mGunBase);
            mGunBase.insertChildNode(mGun);
            #endregion

            #region Create Background rectangle
            background = new UWB_PrimitiveRectangle();
            background.setShadeMode(eShadeMode.eFlat);
            // Spans x −100..280 and y −80..240, well beyond the 200 by 156 world, so the textured
            // backdrop still fills the view around the maze edges.
            background.setCorners(new Vector3(-100, -80, 0), new Vector3(280, 240, 0));
            background.enableTexturing(true);
            background.setTextureFileName("space3");
            #endregion

            #region BulletsList
            mBullets = new UWB_PrimitiveList();
            #endregion

            #region Default state
            mDifficulty = Difficulty.Easy;
            mGameState = GameState.Play;

            mZoom = Zoom.Close;
            fading = false;
            appearing = false;
            #endregion

            #region Shooting sound
            // The sound files are found under Content\Audio relative to the current working
            // directory. Load reads each file up front so later Play calls do not wait for
            // loading; a missing file makes this constructor throw.
            laserSound = new SoundPlayer(System.Environment.CurrentDirectory + "\\Content\\Audio\\Laser.wav");
            laserSound.Load();
            mLastBulletTime = 1.0f;

            acidWave = new SoundPlayer(System.Environment.CurrentDirectory + "\\Content\\Audio\\AcidWave.wav");
            acidWave.Load();
            #endregion

            mLastTeleportTime = 0;
            #region Draw helper
            mDrawHelper = new UWB_XNADrawHelper();
            #endregion

            #region World Bounds
            // Matches the inner edges of the four border walls made in resetGame: x 0..200, y
            // 0..156.
            mWorldBounds = new UWB_BoundingBox(new Vector3(0, 0, 0), new Vector3(200, 156, 0));
            #endregion

            #region Clock

            mStopWatch = new UWB_Clock();
            #endregion

            #region Giving life to the spacePort
            // Radius 6 at the node's origin. updateSimulation swaps its texture to animate it.
            UWB_PrimitiveCircle spacePort = new UWB_PrimitiveCircle();
            spacePort.setCenter(0, 0, 0);
            spacePort.setShadeMode(eShadeMode.eFlat);
            spacePort.setTextureFileName("SpacePort1");
            spacePort.enableTexturing(true);
            spacePort.setRadius(6);

            mSpaceport.setPrimitive(spacePort);
            #endregion

            #region Orbiting space Ships
            #region 1
            // Ship spokes run from y 6 to y 16 in the ship's own frame, so they start just outside
            // the spaceport's radius-6 disc. angularVel 1 turns the whole spoke and its bar around
            // the spaceport.
            UWB_SceneNode orbiting1Ship1 = new UWB_SceneNode();
            UWB_PrimitiveRectangle orbiting1Ship1Rectangle = new UWB_PrimitiveRectangle();
            orbiting1Ship1Rectangle.setCorners(new Vector3(-1, 6, 0), new Vector3(1, 16, 0));
            orbiting1Ship1Rectangle.setShadeMode(eShadeMode.eFlat);
            orbiting1Ship1Rectangle.setFlatColor(Color.Silver);           
            orbiting1Ship1.setPrimitive(orbiting1Ship1Rectangle);
            orbiting1Ship1.angularVel = 1;

            #region spinning bar

            // The bar is 10 units long with silver end caps centred at x = ±5; those two ends are
            // the points collideHeroWithSpaceport tests. Its translation (0,16) puts its centre at
            // the spoke's tip, and angularVel 4 spins it faster than the spoke's 1.
            UWB_SceneNode bar = new UWB_SceneNode();
            UWB_PrimitiveRectangle rect = new UWB_PrimitiveRectangle();
            rect.setCorners(new Vector3(-5, -0.7f, 0), new Vector3(5, 0.7f, 0));
            rect.setFlatColor(Color.Black);
            UWB_PrimitiveCircle circleLeft = new UWB_PrimitiveCircle();
            circleLeft.setFlatColor(Color.Silver);
            circleLeft.setRadius(1);
            circleLeft.setCenter(new Vector3(-5, 0, 0));
            UWB_PrimitiveCircle circleRight = new UWB_PrimitiveCircle();
            circleRight.setFlatColor(Color.Silver);
            circleRight.setRadius(1);
            circleRight.setCenter(new Vector3(5, 0, 0));
            UWB_PrimitiveList list = new UWB_PrimitiveList();
            list.append(rect);
            list.append(circleLeft);
            list.append(circleRight);
            bar.setPrimitive(list);
            UWB_XFormInfo barXFormInfo = new UWB_XFormInfo();
            barXFormInfo.setTranslation(new Vector3(0, 16, 0));
            bar.angularVel = 4;
            bar.setXFormInfo(barXFormInfo);
            #endregion

            // The bar is the ship's only child, which lets later code fetch it as getChildNode(0).
            orbiting1Ship1.insertChildNode(bar);
            mSpaceport.insertChildNode(orbiting1Ship1);
            #endregion
            #region 2
            UWB_SceneNode orbiting1Ship2 = new UWB_SceneNode();
            UWB_PrimitiveRectangle orbiting1Ship2Rectangle = new UWB_PrimitiveRectangle();
            orbiting1Ship2Rectangle.setCorners(new Vector3(-1, 6, 0), new Vector3(1, 16, 0));
            orbiting1Ship2Rectangle.setShadeMode(eShadeMode.eFlat);
            orbiting1Ship2Rectangle.setFlatColor(Color.Silver);
            orbiting1Ship2.setPrimitive(orbiting1Ship2Rectangle);
            orbiting1Ship2.angularVel = 1;
            UWB_XFormInfo orbiting1Ship2XFormInfo = new UWB_XFormInfo();
            // The five ships start at 0, 72, 144, 216 and 288 degrees, which is 360/5 apart, so
            // they are evenly spaced around the spaceport.
            orbiting1Ship2XFormInfo.setRotationDegrees(72);
            orbiting1Ship2.setXFormInfo(orbiting1Ship2XFormInfo);

            #region spinning bar
            UWB_SceneNode bar1 = new UWB_SceneNode();
            UWB_PrimitiveRectangle rect1 = new UWB_PrimitiveRectangle();
            rect1.setCorners(new Vector3(-5, -0.7f, 0), new Vector3(5, 0.7f, 0));
            rect1.setFlatColor(Color.Black);
            UWB_PrimitiveCircle circleLeft1 = new UWB_PrimitiveCircle();
            circleLeft1.setFlatColor(Color.Silver);
            circleLeft1.setRadius(1);
            circleLeft1.setCenter(new Vector3(-5, 0, 0));
            UWB_PrimitiveCircle circleRight1 = new UWB_PrimitiveCircle();
            circleRight1.setFlatColor(Color.Silver);
            circleRight1.setRadius(1);
            circleRight1.setCenter(new Vector3(5, 0, 0));
            UWB_PrimitiveList list1 = new UWB_PrimitiveList();
            list1.append(rect1);
            list1.append(circleLeft1);
            list1.append(circleRight1);
            bar1.setPrimitive(list1);
            UWB_XFormInfo barXFormInfo1 = new UWB_XFormInfo();
            barXFormInfo1.setTranslation(new Vector3(0, 16, 0));
            bar1.setXFormInfo(barXFormInfo1);
            bar1.angularVel = 4;
            #endregion
            orbiting1Ship2.insertChildNode(bar1);
            mSpaceport.insertChildNode(orbiting1Ship2);
            #endregion
            #region 3
            UWB_SceneNode orbiting1Ship3 = new UWB_SceneNode();
            UWB_PrimitiveRectangle orbiting1Ship3Rectangle = new UWB_PrimitiveRectangle();
            orbiting1Ship3Rectangle.setCorners(new Vector3(-1, 6, 0), new Vector3(1, 16, 0));
            orbiting1Ship3Rectangle.setShadeMode(eShadeMode.eFlat);
            orbiting1Ship3Rectangle.setFlatColor(Color.Silver);
            orbiting1Ship3.setPrimitive(orbiting1Ship3Rectangle);
            orbiting1Ship3.angularVel = 1;
            UWB_XFormInfo orbiting1Ship3XFormInfo = new UWB_XFormInfo();
            orbiting1Ship3XFormInfo.setRotationDegrees(144);
            orbiting1Ship3.setXFormInfo(orbiting1Ship3XFormInfo);

            #region spinning bar
            UWB_SceneNode bar2 = new UWB_SceneNode();
            UWB_PrimitiveRectangle rect2 = new UWB_PrimitiveRectangle();
            rect2.setCorners(new Vector3(-5, -0.7f, 0), new Vector3(5, 0.7f, 0));
            rect2.setFlatColor(Color.Black);
            UWB_PrimitiveCircle circleLeft2 = new UWB_PrimitiveCircle();
            circleLeft2.setFlatColor(Color.Silver);
            circleLeft2.setRadius(1);
            circleLeft2.setCenter(new Vector3(-5, 0, 0));
            UWB_PrimitiveCircle circleRight2 = new UWB_PrimitiveCircle();
            circleRight2.setFlatColor(Color.Silver);
            circleRight2.setRadius(1);
            circleRight2.setCenter(new Vector3(5, 0, 0));
            UWB_PrimitiveList list2 = new UWB_PrimitiveList();
            list2.append(rect2);
            list2.append(circleLeft2);
            list2.append(circleRight2);
            bar2.setPrimitive(list2);
            UWB_XFormInfo barXFormInfo2 = new UWB_XFormInfo();
            barXFormInfo2.setTranslation(new Vector3(0, 16, 0));
            bar2.setXFormInfo(barXFormInfo2);
            bar2.angularVel = 4;
            #endregion
            orbiting1Ship3.insertChildNode(bar2);
            mSpaceport.insertChildNode(orbiting1Ship3);
            #endregion
            #region 4
            UWB_SceneNode orbiting1Ship4 = new UWB_SceneNode();
            UWB_PrimitiveRectangle orbiting1Ship4Rectangle = new UWB_PrimitiveRectangle();
            orbiting1Ship4Rectangle.setCorners(new Vector3(-1, 6, 0), new Vector3(1, 16, 0));
            orbiting1Ship4Rectangle.setShadeMode(eShadeMode.eFlat);
            orbiting1Ship4Rectangle.setFlatColor(Color.Silver);
            orbiting1Ship4.setPrimitive(orbiting1Ship4Rectangle);
            orbiting1Ship4.angularVel = 1;
            UWB_XFormInfo orbiting1Ship4XFormInfo = new UWB_XFormInfo();
            orbiting1Ship4XFormInfo.setRotationDegrees(216);
            orbiting1Ship4.setXFormInfo(orbiting1Ship4XFormInfo);

            #region spinning bar
            UWB_SceneNode bar3 = new UWB_SceneNode();
            UWB_PrimitiveRectangle rect3 = new UWB_PrimitiveRectangle();
            rect3.setCorners(new Vector3(-5, -0.7f, 0), new Vector3(5, 0.7f, 0));
            rect3.setFlatColor(Color.Black);
            UWB_PrimitiveCircle circleLeft3 = new UWB_PrimitiveCircle();
            circleLeft3.setFlatColor(Color.Silver);
            circleLeft3.setRadius(1);
            circleLeft3.setCenter(new Vector3(-5, 0, 0));
            UWB_PrimitiveCircle circleRight3 = new UWB_PrimitiveCircle();
            circleRight3.setFlatColor(Color.Silver);
            circleRight3.setRadius(1);
            circleRight3.setCenter(new Vector3(5, 0, 0));
            UWB_PrimitiveList list3 = new UWB_PrimitiveList();
            list3.append(rect3);
            list3.append(circleLeft3);
            list3.append(circleRight3);
            bar3.setPrimitive(list3);
            UWB_XFormInfo barXFormInfo3 = new UWB_XFormInfo();
            barXFormInfo3.setTranslation(new Vector3(0, 16, 0));
            bar3.setXFormInfo(barXFormInfo3);
            bar3.angularVel = 4;
            #endregion
            orbiting1Ship4.insertChildNode(bar3);
            mSpaceport.insertChildNode(orbiting1Ship4);
            #endregion
            #region 5
            UWB_SceneNode orbiting1Ship5 = new UWB_SceneNode();
            UWB_PrimitiveRectangle orbiting1Ship5Rectangle = new UWB_PrimitiveRectangle();
            orbiting1Ship5Rectangle.setCorners(new Vector3(-1, 6, 0), new Vector3(1, 16, 0));
            orbiting1Ship5Rectangle.setShadeMode(eShadeMode.eFlat);
            orbiting1Ship5Rectangle.setFlatColor(Color.Silver);
            orbiting1Ship5.setPrimitive(orbiting1Ship5Rectangle);
            orbiting1Ship5.angularVel = 1;
            UWB_XFormInfo orbiting1Ship5XFormInfo = new UWB_XFormInfo();
            orbiting1Ship5XFormInfo.setRotationDegrees(288);
            orbiting1Ship5.setXFormInfo(orbiting1Ship5XFormInfo);

            #region spinning bar
            UWB_SceneNode bar4 = new UWB_SceneNode();
            UWB_PrimitiveRectangle rect4 = new UWB_PrimitiveRectangle();
            rect4.setCorners(new Vector3(-5, -0.7f, 0), new Vector3(5, 0.7f, 0));
            rect4.setFlatColor(Color.Black);
            UWB_PrimitiveCircle circleLeft4 = new UWB_PrimitiveCircle();
            circleLeft4.setFlatColor(Color.Silver);
            circleLeft4.setRadius(1);
            circleLeft4.setCenter(new Vector3(-5, 0, 0));
            UWB_PrimitiveCircle circleRight4 = new UWB_PrimitiveCircle();
            circleRight4.setFlatColor(Color.Silver);
            circleRight4.setRadius(1);
            circleRight4.setCenter(new Vector3(5, 0, 0));
            UWB_PrimitiveList list4 = new UWB_PrimitiveList();
            list4.append(rect4);
            list4.append(circleLeft4);
            list4.append(circleRight4);
            bar4.setPrimitive(list4);
            UWB_XFormInfo barXFormInfo4 = new UWB_XFormInfo();
            barXFormInfo4.setTranslation(new Vector3(0, 16, 0));
            bar4.setXFormInfo(barXFormInfo4);
            bar4.angularVel = 4;
            #endregion
            orbiting1Ship5.insertChildNode(bar4);
            mSpaceport.insertChildNode(orbiting1Ship5);
            #endregion

            #region SpacePortLocation
            UWB_XFormInfo SpacePortLocation = new UWB_XFormInfo();
            // At (170,126) the farthest bar end, about sqrt(16²+5²) ≈ 16.8 from the centre,
            // reaches x 153.2..186.8 and y 109.2..142.8. That stays inside the pocket bounded by
            // wall19, wall25 and the outer walls.
            SpacePortLocation.setTranslation(new Vector3(170f, 126f, 0));
            mSpaceport.setXFormInfo(SpacePortLocation);
            #endregion  

            #endregion
            
            // Must run last: it creates hullList, wallList, the gun primitives and the asteroid
            // array, which updateSimulation and drawModel use without null checks.
            resetGame();
        }
        #region Update Simulation (F(t)=F(t-1)+delta*dF)
        /// <summary>
        /// The steps of one frame run in a fixed order: input, collision passes, asteroid motion,
        /// teleport effect, particles, ship and hull-chain motion, then the docking test. Changing
        /// that order changes which positions each test sees.
        /// </summary>
        public void updateSimulation()
        {
            // Runs even while paused, so a difficulty switch during a pause is already in force
            // when play resumes.
            updateGameDifficulty();

            // While paused, this is the only bookkeeping; no timer, position or collision
            // advances.
            if (mGameState == GameState.Pause)
            {
                mPreviousGameState = GameState.Pause;
            }

            if (mGameState == GameState.Play)
            {
                if (mPreviousGameState == GameState.Pause)
                {
                    // A fresh clock replaces the old one on the first Play frame after a pause, so
                    // the elapsed time read below comes from the new clock rather than the one
                    // that ran through the pause.
                    mStopWatch = new UWB_Clock();
                }

                // This one elapsed value drives every timer and every motion step below, so all of
                // them advance by the same amount within a frame.
                float elapsed_seconds = mStopWatch.getSecondsElapsed();
                mLastBulletTime += elapsed_seconds;
                mLastTeleportTime += elapsed_seconds;

                mLastSpacePortUpdate += elapsed_seconds;

                // The countdown is skipped on the frame that resumes from pause, because
                // mPreviousGameState is still Pause at this point. Only frames that follow a Play
                // frame take time off.
                if (mPreviousGameState == GameState.Play)
                {
                    mSecondsLeft -= elapsed_seconds;
                }

                mPreviousGameState = GameState.Play;

                #region Determining pause or play
                // Switching to Pause here does not end this frame; the rest of the block still
                // runs. If time is at or below 0 and the state is set back to Play, the next Play
                // frame pauses again until resetGame restores 180 seconds.
                if (mSecondsLeft <= 0)
                {
                    mGameState = GameState.Pause;
                }
                #endregion

                #region spacePORT animation
                // Over a 3.2-second cycle the texture shows SpacePort1 until 2.4 s, then
                // SpacePort5, 4, 3 and 2 for 0.2 s each. For example, at 2.7 s the third branch
                // matches and SpacePort4 is shown. Past 3.2 s it resets to SpacePort1 and the
                // timer restarts.
                if (mLastSpacePortUpdate > 3.2f)
                {
                    mSpaceport.getPrimitive().setTextureFileName("SpacePort1");
                    mLastSpacePortUpdate = 0;
                }
                else if (mLastSpacePortUpdate > 3.0f)
                {
                    mSpaceport.getPrimitive().setTextureFileName("SpacePort2");
                }
                else if (mLastSpacePortUpdate > 2.8f)
                {
                    mSpaceport.getPrimitive().setTextureFileName("SpacePort3");
                }
                else if (mLastSpacePortUpdate > 2.6f)
                {
                    mSpaceport.getPrimitive().setTextureFileName("SpacePort4");
                }
                else if (mLastSpacePortUpdate > 2.4f)
                {
                    mSpaceport.getPrimitive().setTextureFileName("SpacePort5");
                }
                else if (mLastSpacePortUpdate >= 0)
                {
                    mSpaceport.getPrimitive().setTextureFileName("SpacePort1");
                }
                #endregion

                #region Update Game State Logic
                mAsteroidsLeft = asteroids.count();
                #endregion

                // Walks the bullets from the end and skips null entries. Each CBall then advances
                // by the frame's elapsed time.
                int count = mBullets.count();

                for (int i = count - 1; i >= 0; i--)
                {
                    UWB_Primitive p = mBullets.primitiveAt(i);
                    if (p != null)
                        p.update(elapsed_seconds);
                }

                #region Update Keyboard Input
                // Input runs before the collision passes, so a hull pushed into a wall by this
                // frame's key press is pushed back out in the same frame.
                updateKeyboardInput(elapsed_seconds);
                #endregion

                #region Collision detection
                // Collisions run before the asteroids move, so each test sees last frame's
                // positions. The asteroid test can delete asteroids, so every later loop reads the
                // count again.
                // A docked hull's translation is an offset from the bar it rides, not a world
                // position, so it no longer meets walls or asteroids.
                if (hullFreeze == false)
                    collideHeroWithWalls();
                collideAsteroidWithWallsandBullets();
                collideAsteroidWithAsteroid();
                collideBulletsWithWalls();
                if (hullFreeze == false)
                    collideHeroWithAsteroids();

                int totalAsteroids = asteroids.count();
                for (int i = 0; i < totalAsteroids; i++)
                {
                    // Asteroids move after the tests, so positions corrected by the wall pass are
                    // the starting points of this step.
                    asteroids.getItem(i).moveNodeByVelocity(elapsed_seconds);
                }
                #endregion

                // Called only while a phase is active. Each call moves the hull and gun alpha one
                // step of 6.
                if (fading == true || appearing == true)
                {
                    teleport();
                }

                explosion.update(elapsed_seconds);

                mExplosionCounter += elapsed_seconds;

                // Particles live until 8 seconds have passed since the latest explosion. A second
                // explosion at 5 s resets the counter to 0, so every particle then stays until 13
                // s. The count check keeps the counter from resetting while there is nothing to
                // clear.
                if (mExplosionCounter > 8 && explosion.count() > 0)
                {
                    mExplosionCounter = 0;
                    explosion.deleteAll();
                }
                
                // Each ship turns about the spaceport, and its bar (child 0) spins about the spoke
                // tip, by the angular velocities set in the constructor.
                int spaceportTotalShips = mSpaceport.numChildren();

                for (int i = 0; i < spaceportTotalShips; i++)
                {
                    mSpaceport.getChildNode(i).moveNodeByVelocity(elapsed_seconds);
                    mSpaceport.getChildNode(i).getChildNode(0).moveNodeByVelocity(elapsed_seconds);
                }

                // resetGame sets both reference nodes to angular velocity 0, so these calls only
                // turn them after docking sets 1 and 4, the same rates as the spokes and bars.
                mHullRef.moveNodeByVelocity(elapsed_seconds);
                mHullRef2.moveNodeByVelocity(elapsed_seconds);

                // Runs after every motion step, so the bar ends are tested at this frame's angles.
                collideHeroWithSpaceport();
            }
        }
        #endregion Update Simulation

        #region Draw
        /// <summary>
        /// Draws in this order: background, scene tree, bullets, asteroids, explosion particles.
        /// Later items are drawn over earlier ones.
        /// </summary>
        public void drawModel()
        {
            
            #region Draw Initialize
            mDrawHelper.initializeModelTransform();

            // The push before drawing the background and scene and the pop after them bracket any
            // transforms that drawing leaves on the helper's stack.
            mDrawHelper.pushModelTransform();

            eLevelofDetail lod = mDrawHelper.getLod();

            background.draw(lod, mDrawHelper);

            // Covers the walls, the spaceport with its ships and bars, and the hull, gun base and
            // gun.
            mScene.draw(lod, mDrawHelper);
            
            mDrawHelper.popModelTransform();

            // Bullets, asteroids and particles hold world coordinates of their own, so they are
            // drawn after the pop with only the initial model transform.
            mBullets.draw(lod, mDrawHelper);

            int totalAsteroids = asteroids.count();
            for (int i = 0; i < totalAsteroids; i++)
            {
                asteroids.getItem(i).draw(lod, mDrawHelper);
            }

            explosion.draw(lod, mDrawHelper);

            #endregion
        }
        #endregion

        #region Collision between hero and spaceport
        /// <summary>
        /// For each ship, the bar's two end points are put into world space by replaying the
        /// spaceport, ship and bar transforms on the draw helper. The hull docks when it is within
        /// 3.5 of either end, which awards a time bonus, ends the round and hands the hull to the
        /// reference nodes.
        /// </summary>
        private void collideHeroWithSpaceport()
        {
            #region hero variables
            // Local coordinates of the bar's end caps, the same ±5 used for the silver circles in
            // the constructor.
            Vector3 barLeftEnd = new Vector3(-5, 0, 0);
            Vector3 barRightEnd = new Vector3(5, 0, 0);
            UWB_XFormInfo mHullRef2_info = mHullRef2.getXFormInfo();            
            UWB_XFormInfo mHullRef_info = mHullRef.getXFormInfo();
            UWB_XFormInfo mHull_info = mHull.getXFormInfo();
            // Read once before the loop. This is a world position only while mHullRef and
            // mHullRef2 hold identity transforms.
            Vector3 h = mHull_info.getTranslation();
            #endregion

            // The fixed count of 5 matches the five ships the constructor inserts. Fewer children
            // would make getChildNode fail.
            for (int i = 0; i < 5; i++)
            {
                Vector3 cc = Vector3.Zero;

                #region spacePort variables
                // setupModelStack composes onto the helper's current stack, so each ship's chain
                // is built on a pushed copy and removed by the pop at the end of the iteration.
                mDrawHelper.pushModelTransform();

                UWB_XFormInfo spaceport_info = mSpaceport.getXFormInfo();

                UWB_SceneNode ship = mSpaceport.getChildNode(i);

                UWB_XFormInfo ship_info = ship.getXFormInfo();

                UWB_SceneNode bar = ship.getChildNode(0);

                UWB_XFormInfo bar_info = bar.getXFormInfo();

                Vector3 leftEnd = barLeftEnd;
                Vector3 rightEnd = barRightEnd;

                // Applied parent first (spaceport, ship, bar), mirroring the node tree, so
                // transformPoint maps bar-local points to world coordinates.
                spaceport_info.setupModelStack(mDrawHelper);
                ship_info.setupModelStack(mDrawHelper);
                bar_info.setupModelStack(mDrawHelper);

                mDrawHelper.transformPoint(ref leftEnd);
                mDrawHelper.transformPoint(ref rightEnd);

                // cc starts at the origin, so after the transform it is the bar centre in world
                // space.
                mDrawHelper.transformPoint(ref cc);
                #endregion

                Vector3 a = h - leftEnd;

                // A hull centre 3.5 from an end cap counts as touching; with the end at (180,130),
                // a hull at (182,132) is about 2.83 away and docks.
                if (a.Length() < 3.5)
                {
                    // Five points per whole second left: with 95.6 seconds left the bonus is 95 ×
                    // 5 = 475.
                    mScore += (int)Math.Floor(mSecondsLeft) * 5;
                    mGameOver = GamePlay.Over;
                    playAcidWave();
                    hullFreeze = true;
                    #region Break the hull into pieces
                    // The hull's translation becomes its offset from the bar centre. mHullRef2
                    // holds the bar centre's offset from the spaceport, and mHullRef holds the
                    // spaceport position, so the three stacked translations add back to the hull's
                    // world position at the moment of docking.
                    mHull_info.setTranslation(h - cc);
                    mHull.setXFormInfo(mHull_info);

                    mHullRef2_info.setTranslation(cc - spaceport_info.getTranslation());
                    // Spin rates 4 and 1 copy the bar and spoke angular velocities, so the parked
                    // hull turns with the ship it touched.
                    mHullRef2.angularVel = 4.0f;
                    mHullRef2.setXFormInfo(mHullRef2_info);

                    mHullRef_info.setTranslation(spaceport_info.getTranslation());
                    mHullRef.angularVel = 1.0f;
                    mHullRef.setXFormInfo(mHullRef_info);
                    #endregion
                }

                Vector3 b = h - rightEnd;

                if (b.Length() < 3.5)
                {
                    mScore += (int)Math.Floor(mSecondsLeft) * 5;
                    mGameOver = GamePlay.Over;
                    playAcidWave();
                    hullFreeze = true;

                    #region Break the hull into pieces
                    mHull_info.setTranslation(h - cc);
                    mHull.setXFormInfo(mHull_info);

                    mHullRef2_info.setTranslation(cc - spaceport_info.getTranslation());
                    mHullRef2.angularVel = 4.0f;
                    mHullRef2.setXFormInfo(mHullRef2_info);

                    mHullRef_info.setTranslation(spaceport_info.getTranslation());
                    mHullRef.angularVel = 1.0f;
                    mHullRef.setXFormInfo(mHullRef_info);
                    #endregion
                }
                mDrawHelper.popModelTransform();
            }
        }
        #endregion

        #region Collisions between Asteroids and Walls and bullets
        /// <summary>
        /// For every asteroid, first tests all bullets against it (scoring damage and possibly
        /// destroying it), then tests it against every wall, bouncing it off any it overlaps.
        /// </summary>
        private void collideAsteroidWithWallsandBullets()
        {
            int totalAsteroids = asteroids.count();

            // Walks backward because deleteItem(i) removes the current asteroid; items not yet
            // visited keep their indices.
            for (int i = totalAsteroids - 1; i >= 0; i--)
            {
                #region variables
                UWB_SceneNode asteroidNode = asteroids.getItem(i);
                UWB_XFormInfo asteroidNode_info = asteroidNode.getXFormInfo();
                Vector3 asteroidNode_trans = asteroidNode_info.getTranslation();

                // The cast requires a circle primitive. buildAsteroid always attaches one.
                UWB_PrimitiveCircle asteroidPrimitive = (UWB_PrimitiveCircle)asteroidNode.getPrimitive();

                float asteroidPrimitive_radius = asteroidPrimitive.getRadius();
                int count = wallList.count();
                #endregion

                // a collects the position corrections from every wall this frame. b is the
                // velocity read once, so a later wall hit in the same frame replaces an earlier
                // flip rather than flipping the result of it.
                Vector3 a = asteroidNode_trans;
                Vector3 b = asteroidNode.getVelocity();

                // The wall test widens the asteroid's radius by 2.5. For a radius-3 asteroid, a
                // wall is touched when its location is within 5.5 on the tested axis.
                float radius = asteroidPrimitive_radius + 2.5f;
                #region looping on every bullet
                int totalBullets = mBullets.count();
                // Backward for the same reason as the outer loop: a hit deletes bullet j.
                for (int j = totalBullets - 1; j >= 0; j--)
                {
                    CBall curBullet = (CBall)mBullets.primitiveAt(j);
                    // A hit needs the bullet's location strictly inside the asteroid's radius; the
                    // bullet's own size is not counted.
                    if ((asteroidNode_trans - curBullet.getLocation()).Length() < asteroidPrimitive_radius)
                    {
                        // Damage counts bullet hits. Hits 1, 3 and 5 score 25, 50 and 150 and
                        // change the texture; hits 2 and 4 score nothing. Destroying an asteroid
                        // therefore takes five hits and yields 225 points in total.
                        asteroidNode.damage++;
                        if(asteroidNode.damage == 1)
                        {
                            //adding score if bullet hits asteroid
                            mScore += 25;
                            asteroidPrimitive.setTextureFileName("cracked1");
                        }
                        if (asteroidNode.damage == 3)
                        {
                            mScore += 50;
                            asteroidPrimitive.setTextureFileName("cracked2");
                        }
                        if (asteroidNode.damage == 5)
                        {
                            mScore += 150;
                            // Thirty particles are scattered within ±1 of the asteroid centre,
                            // with velocities within ±7.5 on each axis and radii from 0.5 up to
                            // 1.5.
                            Random rnd = new Random();
                            for (int k = 0; k < 30; k++)
                            {
                                UWB_PrimitiveCircle tempCircle = new UWB_PrimitiveCircle();
                                float x1 = (float)(rnd.NextDouble() - 0.5f) * 2;
                                float y1 = (float)(rnd.NextDouble() - 0.5f) * 2;

                                float x2 = (float)(rnd.NextDouble() - 0.5f) * 15;
                                float y2 = (float)(rnd.NextDouble() - 0.5f) * 15;

                                tempCircle.setFlatColor(Color.Silver);
                                tempCircle.setCenter(asteroidNode_trans + new Vector3(x1, y1, 0));
                                tempCircle.setRadius((float)rnd.NextDouble() + 0.5f);
                                tempCircle.setVelocity(new Vector3(x2, y2, 0));
                                explosion.append(tempCircle);
                            }
                            // Restarting the counter keeps these particles alive for another 8
                            // seconds even if an older explosion is still showing.
                            mExplosionCounter = 0;
                            asteroids.deleteItem(i);
                        }
                        // Every hit consumes the bullet, whether or not it reached a damage
                        // threshold.
                        mBullets.deletePrimitiveAt(j);
                    }
                }
                #endregion
                #region Looping on every wall
                for (int j = 0; j < count; j++)
                {
                    UWB_PrimitiveRectangle wall = (UWB_PrimitiveRectangle)wallList.primitiveAt(j);

                    // Offsets from the wall's location on each axis. Their signs choose which side
                    // the asteroid is placed on.
                    float yy = asteroidNode_trans.Y - wall.getLocation().Y;
                    float xx = asteroidNode_trans.X - wall.getLocation().X;

                    if (Math.Abs(yy) < radius)
                    {
                        // The other axis must fall within the wall's bounding box widened by 2 on
                        // each side, so an asteroid level with a wall's length, not beyond its
                        // ends, is the one that bounces.
                        if (asteroidNode_trans.X > wall.getBoundingBox().getMin().X - 2 && asteroidNode_trans.X < wall.getBoundingBox().getMax().X + 2)
                        {
                            #region Y collision detection with different walls
                            if (yy <= 0)
                            {
                                // Places the asteroid radius + 0.1 from the wall's location, on
                                // the side it came from, so the same overlap is not detected again
                                // next frame.
                                a.Y = wall.getLocation().Y - radius - 0.1f;
                            }
                            else if (yy > 0)
                            {
                                a.Y = wall.getLocation().Y + radius + 0.1f;
                            }
                            #endregion

                            #region Calculations to switch velocity values
                            // A hit along Y reverses only the Y velocity; the sideways component
                            // is kept.
                            asteroidNode.setVelocity(new Vector3(b.X, b.Y * -1, 0));
                            #endregion

                            asteroidNode_info.setTranslation(a);
                            asteroidNode.setXFormInfo(asteroidNode_info);
                        }
                    }
                    if (Math.Abs(xx) < radius)
                    {
                        if (asteroidNode_trans.Y > wall.getBoundingBox().getMin().Y - 2 && asteroidNode_trans.Y < wall.getBoundingBox().getMax().Y + 2)
                        {
                            #region X collision detection with walls
                            if (xx <= 0)
                            {
                                a.X = wall.getLocation().X - radius - 0.1f;
                            }
                            else if (xx > 0)
                            {
                                a.X = wall.getLocation().X + radius + 0.1f;
                            }
                            #endregion

                            #region Calculations to switch velocity values
                            // A hit along X reverses only the X velocity.
                            asteroidNode.setVelocity(new Vector3(b.X * -1, b.Y, 0));
                            #endregion

                            asteroidNode_info.setTranslation(a);
                            asteroidNode.setXFormInfo(asteroidNode_info);
                        }
                    }
                }
                #endregion
            }
        }
        #endregion

        #region Collide Hero and Walls
        /// <summary>
        /// Keeps the hull at least 6 units from each wall's location on whichever axis it overlaps,
        /// without changing its motion, since the hull has no velocity of its own.
        /// </summary>
        private void collideHeroWithWalls()
        {
            int totalWalls = wallList.count();

            UWB_XFormInfo heroNode_info = mHull.getXFormInfo();
            Vector3 heroNode_trans = heroNode_info.getTranslation();

            Vector3 a = heroNode_trans;

            // The loop stops one short, so the last wall in wallList (the invisible one appended
            // last in resetGame) never stops the hull, while asteroids and bullets still meet it.
            for (int i = 0; i < totalWalls - 1; i++)
            {
                UWB_PrimitiveRectangle wall = (UWB_PrimitiveRectangle)wallList.primitiveAt(i);

                float yy = heroNode_trans.Y - wall.getLocation().Y;
                float xx = heroNode_trans.X - wall.getLocation().X;
                // 6 is the hull's fixed clearance. A hull whose offset from a wall's location is
                // −4 on Y is set to that location minus 6, so it ends up 6 below.
                if (Math.Abs(yy) < 6)
                {
                    if (heroNode_trans.X > wall.getBoundingBox().getMin().X - 2 && heroNode_trans.X < wall.getBoundingBox().getMax().X + 2)
                    {

                        #region Y collision with walls
                        if (yy <= 0)
                        {
                            a.Y = wall.getLocation().Y - 6;
                        }
                        else if (yy > 0)
                        {
                            a.Y = wall.getLocation().Y + 6;
                        }
                        #endregion

                        
                        heroNode_info.setTranslation(a);
                        mHull.setXFormInfo(heroNode_info);
                    }
                }

                if (Math.Abs(xx) < 6)
                {
                    if (heroNode_trans.Y > wall.getBoundingBox().getMin().Y - 2 && heroNode_trans.Y < wall.getBoundingBox().getMax().Y + 2)
                    {
                        #region X collision detection with walls
                        if (xx <= 0)
                        {
                            a.X = wall.getLocation().X - 6;
                        }
                        else if (xx > 0)
                        {
                            a.X = wall.getLocation().X + 6;
                        }
                        #endregion
                        heroNode_info.setTranslation(a);
                        mHull.setXFormInfo(heroNode_info);
                    }
                }
            }
        }
        #endregion

        #region Collision of Asteroid with Asteroid
        /// <summary>
        /// Tests every unordered pair once (j starts at i+1). When two circles overlap, the
        /// velocities are split into parts along the line between the centres and parts across it,
        /// and only the parts along that line change.
        /// </summary>
        private void collideAsteroidWithAsteroid()
        {
            int totalAsteroids = asteroids.count();

            for (int i = 0; i < totalAsteroids - 1; i++)
            {
                #region 1st asteroid variables
                UWB_SceneNode asteroid1 = asteroids.getItem(i);
                UWB_XFormInfo asteroid1_info = asteroid1.getXFormInfo();
                Vector3 asteroid1_trans = asteroid1_info.getTranslation();
                UWB_PrimitiveCircle asteroid1_cir = (UWB_PrimitiveCircle)asteroid1.getPrimitive();
                float asteroid1_rad = asteroid1_cir.getRadius();
                #endregion

                for (int j = i + 1; j < totalAsteroids; j++)
                {
                    #region 2nd asteroid variables
                    UWB_SceneNode asteroid2 = asteroids.getItem(j);
                    UWB_XFormInfo asteroid2_info = asteroid2.getXFormInfo();
                    Vector3 asteroid2_trans = asteroid2_info.getTranslation();
                    UWB_PrimitiveCircle asteroid2_cir = (UWB_PrimitiveCircle)asteroid2.getPrimitive();
                    float asteroid2_rad = asteroid2_cir.getRadius();
                    #endregion

                    // Points from asteroid1 to asteroid2. After normalizing, positive projections
                    // mean motion toward asteroid2's side.
                    Vector3 diffVector = asteroid2_trans - asteroid1_trans;

                    if (diffVector.Length() < (asteroid1_rad + asteroid2_rad))
                    {
                        diffVector.Normalize();

                        Vector3 asteroid1_velocity = asteroid1.getVelocity();
                        Vector3 asteroid2_velocity = asteroid2.getVelocity();

                        // proj is the speed along the centre line; ortho is what is left, which
                        // stays unchanged in both branches.
                        float proj1 = Vector3.Dot(asteroid1_velocity, diffVector);
                        Vector3 proj_vec1 = diffVector * proj1;
                        Vector3 ortho_vec1 = asteroid1_velocity - proj_vec1;

                        float proj2 = Vector3.Dot(asteroid2_velocity, diffVector);
                        Vector3 proj_vec2 = diffVector * proj2;
                        Vector3 ortho_vec2 = asteroid2_velocity - proj_vec2;

                        #region changing velocity values based on collision
                        // Same sign means both move the same way along the line, one catching the
                        // other, so the components are swapped. With diff (1,0), velocities (4,0)
                        // and (2,0) become (2,0) and (4,0).
                        if ((proj1 < 0 && proj2 < 0) || (proj1 > 0 && proj2 > 0))
                        {
                            asteroid1.setVelocity(ortho_vec1 + proj_vec2);
                            asteroid2.setVelocity(ortho_vec2 + proj_vec1);
                            
                            #region preventing intersections
                            // asteroid2 is placed exactly the sum of the radii plus 0.1 from
                            // asteroid1, along the centre line, so the pair no longer overlaps.
                            Vector3 unit_diff = diffVector * (asteroid1_rad + asteroid2_rad + 0.1f);
                            asteroid2_info.setTranslation(asteroid1_trans + unit_diff);
                            asteroid2.setXFormInfo(asteroid2_info);
                            #endregion
                        }
                        else
                        {
                            // Opposite signs, or a zero projection, reverse each asteroid's own
                            // component along the line. With diff (1,0), velocities (4,0) and
                            // (−2,0) become (−4,0) and (2,0), and the pair separates.
                            asteroid1.setVelocity(ortho_vec1 - proj_vec1);
                            asteroid2.setVelocity(ortho_vec2 - proj_vec2);
                        }
                        #endregion
                    }
                }
            }
        }
        #endregion

        #region Collide HeroShip with Asteroid
        /// <summary>
        /// The hull counts as hit when its centre is within an asteroid's radius plus 3.5. A hit
        /// restarts the whole game.
        /// </summary>
        private void collideHeroWithAsteroids()
        {
            #region variables 
            int totalAsteroids = asteroids.count();
             #endregion
            for (int i = 0; i < totalAsteroids; i++)
            {
                #region variables
                UWB_SceneNode asteroid = asteroids.getItem(i);
                UWB_XFormInfo asteroid_info = asteroid.getXFormInfo();
                Vector3 asteroid_trans = asteroid_info.getTranslation();
                UWB_PrimitiveCircle asteroid_cir = (UWB_PrimitiveCircle)asteroid.getPrimitive();
                float asteroid_rad = asteroid_cir.getRadius();
                #endregion


                #region hero variables
                UWB_XFormInfo hero1_info = mHull.getXFormInfo();
                Vector3 hero1_trans = hero1_info.getTranslation();

                #endregion

                Vector3 diffVector = asteroid_trans - hero1_trans;

                if (diffVector.Length() < (asteroid_rad + 3.5))
                {
                    // resetGame clears the score, restores 180 seconds and 3 teleports, rebuilds
                    // all asteroids and walls, and returns the hull to (10,5), so a single touch
                    // costs the entire round.
                    resetGame();
                }
            }
        }
        #endregion

        #region Check if wall contains bullet
        /// <summary>
        /// Removes every bullet whose location lies inside any wall's bounding box, including the
        /// invisible last wall.
        /// </summary>
        private void collideBulletsWithWalls()
        {
            int count = mBullets.count();
            // Backward so that deleting bullet i leaves the indices of unvisited bullets intact.
            for (int i = count - 1; i >= 0; i--)
            {
                #region variables
                CBall bulletBall = (CBall)mBullets.primitiveAt(i);
                Vector3 bulletLoc = bulletBall.getLocation();
                #endregion
                for (int j = 0; j < wallList.count(); j++)
                {
                    UWB_PrimitiveRectangle wall = (UWB_PrimitiveRectangle)wallList.primitiveAt(j);
                    if (wall.getBoundingBox().containsPoint(bulletLoc))
                    {
                        mBullets.deletePrimitiveAt(i);
                        // Stops testing this bullet once it has been removed, so it is not deleted
                        // a second time.
                        break;
                    }
                }
            }
        }
        #endregion
        #region Rotate Gun
        /// <summary>
        /// Turns the gun base by increment radians and clamps the result to ±π/2, so the gun never
        /// points behind the hull's facing.
        /// </summary>
        public void rotateGun(float increment)
        {
            UWB_XFormInfo gunBase_info = mGunBase.getXFormInfo();
            float curRotationRadians = gunBase_info.getRotationInRadians();

            // A step that would reach or pass a limit sets the angle exactly to that limit. From
            // 1.5, a +0.15 step would give 1.65 ≥ 1.5708, so the angle becomes 1.5708.
            if (curRotationRadians + increment >= Math.PI / 2)
            {
                increment = 0;
                curRotationRadians = (float)Math.PI / 2;
            }
            else if (curRotationRadians + increment <= -1 * (Math.PI / 2))
            {
                increment = 0;
                curRotationRadians = (float)-Math.PI / 2;
            }

            gunBase_info.setRotationRadians(curRotationRadians + increment);
            mGunBase.setXFormInfo(gunBase_info);
        }
        #endregion

        #region Update Hull Translation
        /// <summary>
        /// Adds the vector straight to the hull's translation. It is a one-off displacement, not a
        /// stored velocity, and it is not scaled by time.
        /// </summary>
        public void updateHullVelocity(Vector3 newVelocity)
        {
            UWB_XFormInfo hull_info = mHull.getXFormInfo();
            hull_info.setTranslation(hull_info.getTranslation() + newVelocity);
            mHull.setXFormInfo(hull_info);
        }
        #endregion

        #region Fire Bullet
        /// <summary>
        /// Spawns one bullet at the gun base's tip, aimed outward from the hull centre, records it
        /// in mBullets, plays the laser sound and charges one point.
        /// </summary>
        private void fireBullet(Vector3 bulletModifier)
        {
            mDrawHelper.pushModelTransform();

            // (0,6) is the top of the gun base rectangle in its own frame, so transforming it
            // through the hull and gun-base transforms gives the muzzle point in world space.
            Vector3 heroShoot = new Vector3(0, 6, 0);

            UWB_XFormInfo hull_info = mHull.getXFormInfo();
            // Only the hull and gun-base transforms are applied. mHullRef and mHullRef2 are left
            // out, which holds because firing happens only while they are identity.
            hull_info.setupModelStack(mDrawHelper);

            UWB_XFormInfo gunBase_info = mGunBase.getXFormInfo();
            gunBase_info.setupModelStack(mDrawHelper);

            mDrawHelper.transformPoint(ref heroShoot);
            mDrawHelper.popModelTransform();

            Vector3 hull_trans = hull_info.getTranslation();

            // Speed is four times the muzzle's distance from the hull centre, plus the movement
            // modifier. A muzzle 5 above the hull gives (0,20), and holding W adds 15 for (0,35).
            Vector3 bulletVelocity = (heroShoot - hull_trans) * 4.0f;
            bulletVelocity = bulletVelocity + bulletModifier;

            UWB_Primitive bullet = new CBall(heroShoot);
            bullet.setVelocity(bulletVelocity);
            bullet.setFlatColor(Color.Silver);
            mBullets.append(bullet);
            playLaserSound();
            mScore -= 1;
        }
        #endregion

        #region Teleport
        /// <summary>
        /// Applies one fade or appear step to every hull primitive, then to the gun and gun base,
        /// whichever phase is active.
        /// </summary>
        private void teleport()
        {
            int count = hullList.count();

            // All these primitives start at full alpha and step together. When the first one
            // crosses zero and switches the phase, the rest of the same call already takes the
            // appear branch, so they stay in lockstep.
            for (int i = 0; i < count; i++)
            {
                if (fading == true)
                {
                    teleportFade(hullList.primitiveAt(i));
                }
                if (appearing == true)
                {
                    teleportAppear(hullList.primitiveAt(i));
                }
            }

            // Rechecked after the loop: if the switch to appearing happened inside it, the gun and
            // gun base skip the fade step and take the appear step, matching the hull primitives.
            if (fading == true)
            {
                teleportFade(gun);
                teleportFade(gunBase);
            }

            if (appearing == true)
            {
                teleportAppear(gun);
                teleportAppear(gunBase);
            }
        }

        /// <summary>
        /// Lowers alpha by 6. When that would reach zero or less, the hull jumps instead and the
        /// appear phase begins.
        /// </summary>
        private void teleportFade(UWB_Primitive p)
        {
            //XNA color element
            Color tempColor = p.getFlatColor();

            // Starting from 255, 42 steps reach 3 and the 43rd would give −3, so the jump happens
            // on the 43rd call. The negative value is never written back.
            int newAlpha = tempColor.A - 6;

            if (newAlpha <= 0 && appearing != true)
            {            

                //change bool values
                this.fading = false;

                //translate hull
                UWB_XFormInfo mHull_info = mHull.getXFormInfo();
                Vector3 appearTrans = Vector3.Zero;

                float rotdeg = mHull_info.getRotationInDegrees();

                // Jumps 40 units toward the facing set by the last movement key: 0 → up, 90 →
                // left, −90 → right, 180 → down. Any other reported angle leaves appearTrans at
                // zero, so the hull reappears where it was.
                if (rotdeg == 0)
                {
                    appearTrans = new Vector3(0, 40, 0);
                }
                else if(rotdeg == 90)
                {
                    appearTrans = new Vector3(-40, 0, 0);
                }
                else if(rotdeg == -90)
                {
                    appearTrans = new Vector3(40, 0, 0);
                }
                else if(rotdeg == 180)
                {
                    appearTrans = new Vector3(0, -40, 0);
                }
                
                mHull_info.setTranslation(mHull_info.getTranslation() + appearTrans);
                mHull.setXFormInfo(mHull_info);

                appearing = true;

                // Returning skips the alpha write, so this primitive keeps its last alpha (3 in
                // the trace above) as the starting point for appearing.
                return;
            }

            tempColor.A = (byte)newAlpha;

            p.setFlatColor(tempColor);
        }

        /// <summary>
        /// Raises alpha by 6 and ends the appear phase once it would pass 255.
        /// </summary>
        private void teleportAppear(UWB_Primitive p)
        {
            Color tempColor = p.getFlatColor();

            int newAlpha = tempColor.A;
            newAlpha += 6;

            // From 3, 42 steps reach exactly 255, and the 43rd gives 261, which is clamped and
            // clears appearing.
            if (newAlpha > 255)
            {
                newAlpha = 255;
                this.appearing = false;
            }

            tempColor.A = (byte)newAlpha;
            p.setFlatColor(tempColor);
        }
        #endregion

        #region Update Keyboard Input
        /// <summary>
        /// Polls the keyboard once per Play frame. Every held key applies in the same frame, so
        /// combinations add up.
        /// </summary>
        public void updateKeyboardInput(float elapsed_seconds)
        {
            // A docked hull ignores all keys, including fire and teleport.
            if (hullFreeze == false)
            {
                KeyboardState keyState = Keyboard.GetState();

                Keys[] pressedKeys = keyState.GetPressedKeys();

                UWB_XFormInfo hull_info = mHull.getXFormInfo();
                Vector3 bulletModifier = Vector3.Zero;

                // bulletModifier is added to the bullet velocity so shots carry the direction of
                // motion. It is 15 on each axis that a key is held.
                float hullVel = 15f;

                // The checks run in order W, A, D, S. With W and D held, the hull moves (0.5,0.5)
                // this frame, ends facing −90 because D is applied last, and bulletModifier
                // becomes (15,15). Movement is 0.5 per frame regardless of elapsed time, so at 60
                // frames per second it is 30 units per second.
                if (pressedKeys.Contains(Keys.W)) // Hull Up
                {
                    updateHullVelocity(new Vector3(0, 0.5f, 0));
                    hull_info.setRotationDegrees(0);
                    mHull.setXFormInfo(hull_info);
                    bulletModifier.Y = hullVel;
                }
                if (pressedKeys.Contains(Keys.A)) // Hull Left
                {
                    updateHullVelocity(new Vector3(-0.5f, 0, 0));
                    hull_info.setRotationDegrees(90);
                    mHull.setXFormInfo(hull_info);
                    bulletModifier.X = -hullVel;
                }
                if (pressedKeys.Contains(Keys.D)) // Hull Right
                {
                    updateHullVelocity(new Vector3(0.5f, 0, 0));
                    hull_info.setRotationDegrees(-90);
                    mHull.setXFormInfo(hull_info);
                    bulletModifier.X = hullVel;
                }
                if (pressedKeys.Contains(Keys.S)) //Hull Down
                {
                    updateHullVelocity(new Vector3(0, -0.5f, 0));
                    hull_info.setRotationDegrees(180);
                    mHull.setXFormInfo(hull_info);
                    bulletModifier.Y = -hullVel;
                }
                // (139,150) falls inside the corners of the invisible last wall, the one wall the
                // hull's wall test skips.
                if (pressedKeys.Contains(Keys.K)) // Hull go back to Spaceport
                {
                    hull_info.setTranslation(new Vector3(139, 150, 0));
                }

                // Each frame a gun key is held turns the gun by 0.15 radians, so sweeping the full
                // ±π/2 range takes about 21 frames.
                if (pressedKeys.Contains(Keys.Left)) // Rotate Gun left
                {
                    rotateGun(0.15f);
                }
                if (pressedKeys.Contains(Keys.Right)) //Rotate Gun Right
                {
                    rotateGun(-0.15f);
                }
                // mLastBulletTime must exceed mRateOfFire. On Easy, holding Space fires about
                // every 0.15 seconds.
                if (pressedKeys.Contains(Keys.Space) && mLastBulletTime > mRateOfFire) //fire
                {
                    fireBullet(bulletModifier);
                    mLastBulletTime = 0;
                }

                // Either Shift key starts a teleport if any remain.
                if (pressedKeys.Contains(Keys.LeftShift) || pressedKeys.Contains(Keys.RightShift)) //Teleport Hull
                {
                    if (mTeleportsLeft > 0)
                    {
                        // The charge of 50 points and one teleport applies only when no phase is
                        // active, so holding Shift through a fade is not charged again.
                        if (appearing == false && fading == false)
                        {
                            mScore -= 50;
                            mTeleportsLeft--;
                        }

                        // Fading is never restarted while appearing, which keeps the two flags
                        // from both being true.
                        if (appearing == false)
                        {
                            fading = true;
                        }
                    }
                }
            }
            
        }
        #endregion

        #region Update Difficulty Level
        /// <summary>
        /// Maps difficulty to the minimum gap between shots: 0.15 s on Easy, 0.4 s on Hard, so Hard
        /// allows fewer shots per second.
        /// </summary>
        public void updateGameDifficulty()
        {
            switch (mDifficulty)
            {
                case Difficulty.Easy:
                    mRateOfFire = 0.15f;
                    break;

                case Difficulty.Hard:
                    mRateOfFire = 0.4f;
                    break;
            }
        }
        #endregion

        #region Reset Game
        /// <summary>
        /// Rebuilds every primitive and collection that a new round needs and restores all counters
        /// and flags. The constructor also relies on it for first-time setup.
        /// </summary>
        public void resetGame()
        {
            #region Hull 
            // A new list replaces the hull's primitives, which also restores full alpha after any
            // partial teleport fade.
            hullList = new UWB_PrimitiveList();

            UWB_PrimitiveCircle hullCircle = new UWB_PrimitiveCircle();
            hullCircle.setCenter(Vector3.Zero);
            hullCircle.setRadius(3.8f);
            // Blending is enabled on every hull, gun-base and gun primitive so that the alpha
            // changes made by teleportFade and teleportAppear show when drawn.
            hullCircle.enableBlending(true);
            hullCircle.setFlatColor(Color.Silver);
            hullCircle.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveCircle hullHole = new UWB_PrimitiveCircle();
            hullHole.setCenter(Vector3.Zero);
            hullHole.setRadius(3.5f);
            hullHole.enableBlending(true);
            hullHole.setFlatColor(Color.Black);
            hullHole.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster1 = new UWB_PrimitiveRectangle();
            thruster1.setCorners(new Vector3(-1.6f, -2.7f, 0), new Vector3(1.6f, -1.6f, 0));
            thruster1.setFlatColor(Color.White);
            thruster1.enableBlending(true);
            thruster1.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster2 = new UWB_PrimitiveRectangle();
            thruster2.setCorners(new Vector3(-2.0f, -1.0f, 0), new Vector3(-2.8f, 1.0f, 0));
            thruster2.setFlatColor(Color.White);
            thruster2.enableBlending(true);
            thruster2.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster3 = new UWB_PrimitiveRectangle();
            thruster3.setCorners(new Vector3(2.0f, 1.0f, 0), new Vector3(2.8f, -1.0f, 0));
            thruster3.setFlatColor(Color.White);
            thruster3.enableBlending(true);
            thruster3.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster4 = new UWB_PrimitiveRectangle();
            thruster4.setCorners(new Vector3(2.2f, 0.8f, 0), new Vector3(2.6f, -0.8f, 0));
            thruster4.setFlatColor(Color.Black);
            thruster4.enableBlending(true);
            thruster4.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster5 = new UWB_PrimitiveRectangle();
            thruster5.setCorners(new Vector3(-2.2f, -0.8f, 0), new Vector3(-2.6f, 0.8f, 0));
            thruster5.setFlatColor(Color.Black);
            thruster5.enableBlending(true);
            thruster5.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster6 = new UWB_PrimitiveRectangle();
            thruster6.setCorners(new Vector3(-1.2f, -1.6f, 0), new Vector3(1.2f, -1.1f, 0));
            thruster6.setFlatColor(Color.RoyalBlue);
            thruster6.enableBlending(true);
            thruster6.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster7a = new UWB_PrimitiveRectangle();
            thruster7a.setCorners(new Vector3(-1.6f, -2.7f, 0), new Vector3(-0.8f, -2.15f, 0));
            thruster7a.setFlatColor(Color.Black);
            thruster7a.enableBlending(true);
            thruster7a.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle thruster7b = new UWB_PrimitiveRectangle();
            thruster7b.setCorners(new Vector3(1.6f, -2.7f, 0), new Vector3(0.8f, -2.15f, 0));
            thruster7b.setFlatColor(Color.Black);
            thruster7b.enableBlending(true);
            thruster7b.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveLine lineSegment1 = new UWB_PrimitiveLine();
            lineSegment1.setStartPoint(-1.6f, -2.15f, 0);
            lineSegment1.setEndPoint(1.6f, -2.15f, 0);
            lineSegment1.setFlatColor(Color.Black);
            lineSegment1.enableBlending(true);
            lineSegment1.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveLine lineSegment2 = new UWB_PrimitiveLine();
            lineSegment2.setStartPoint(-0.8f, -1.6f, 0);
            lineSegment2.setEndPoint(-0.8f, -2.7f, 0);
            lineSegment2.setFlatColor(Color.Black);
            lineSegment2.enableBlending(true);
            lineSegment2.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveLine lineSegment3 = new UWB_PrimitiveLine();
            lineSegment3.setStartPoint(0.8f, -1.6f, 0);
            lineSegment3.setEndPoint(0.8f, -2.7f, 0);
            lineSegment3.setFlatColor(Color.Black);
            lineSegment3.enableBlending(true);
            lineSegment3.setShadeMode(eShadeMode.eFlat);

            // Thirteen primitives are appended in drawing order; teleport walks this same list.
            hullList.append(hullCircle);
            hullList.append(hullHole);
            hullList.append(thruster1);
            hullList.append(thruster2);
            hullList.append(thruster3);
            hullList.append(thruster4);
            hullList.append(thruster5);
            hullList.append(thruster6);
            hullList.append(thruster7a);
            hullList.append(thruster7b);
            hullList.append(lineSegment1);
            hullList.append(lineSegment2);
            hullList.append(lineSegment3);

            mHull.setPrimitive(hullList);
            #endregion

            #region GunBase
            // The gun base runs from y 0 to 6, which puts its top at the (0,6) point that
            // fireBullet uses as the muzzle.
            gunBase = new UWB_PrimitiveRectangle();
            gunBase.setCorners(new Vector3(-1, 0, 0), new Vector3(1, 6, 0));
            gunBase.setFlatColor(Color.Red);
            gunBase.setShadeMode(eShadeMode.eFlat);
            gunBase.enableBlending(true);

            mGunBase.setPrimitive(gunBase);
            #endregion

            #region Gun
            gun = new UWB_PrimitiveLine();
            gun.setStartPoint(0, 0, 0);
            gun.setEndPoint(0, 2, 0);
            gun.setFlatColor(Color.Blue);
            gun.enableBlending(true);
            gun.setShadeMode(eShadeMode.eFlat);

            mGun.setPrimitive(gun);
            #endregion

            #region Walls 
            // A new list each round, attached to mWalls below. All three wall-collision passes
            // read this list.
            wallList = new UWB_PrimitiveList();

            // Walls 1–4 are the 5-thick outer border enclosing x 0..200, y 0..156, the same box as
            // mWorldBounds.
            UWB_PrimitiveRectangle wall1 = new UWB_PrimitiveRectangle();
            wall1.setCorners(new Vector3(-5, -5, 0), new Vector3(0, 161, 0));
            wall1.setFlatColor(Color.White);
            wall1.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle wall2 = new UWB_PrimitiveRectangle();
            wall2.setCorners(new Vector3(0, 156, 0), new Vector3(200, 161, 0));
            wall2.setFlatColor(Color.White);
            wall2.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle wall3 = new UWB_PrimitiveRectangle();
            wall3.setCorners(new Vector3(0, -5, 0), new Vector3(200, 0, 0));
            wall3.setFlatColor(Color.White);
            wall3.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle wall4 = new UWB_PrimitiveRectangle();
            wall4.setCorners(new Vector3(200, -5, 0), new Vector3(205, 161, 0));
            wall4.setFlatColor(Color.White);
            wall4.setShadeMode(eShadeMode.eFlat);

            UWB_PrimitiveRectangle wall5 = new UWB_PrimitiveRectangle();
            // Walls 5–26 are the 4-thick inner maze segments in navy.
            wall5.setCorners(new Vector3(18, 0, 0), new Vector3(22, 40, 0));
            wall5.setFlatColor(Color.Navy);

            UWB_PrimitiveRectangle wall6 = new UWB_PrimitiveRectangle();
            wall6.setCorners(new Vector3(38, 18, 0), new Vector3(42, 58, 0));
            wall6.setFlatColor(Color.Navy);

            UWB_PrimitiveRectangle wall7 = new UWB_PrimitiveRectangle();
            wall7.setFlatColor(Color.Navy);
            wall7.setCorners(new Vector3(0, 58, 0), new Vector3(42, 62, 0));

            UWB_PrimitiveRectangle wall8 = new UWB_PrimitiveRectangle();
            wall8.setFlatColor(Color.Navy);
            wall8.setCorners(new Vector3(58, 0, 0), new Vector3(62, 98, 0));

            UWB_PrimitiveRectangle wall9 = new UWB_PrimitiveRectangle();
            wall9.setFlatColor(Color.Navy);
            wall9.setCorners(new Vector3(38, 102, 0), new Vector3(42, 138, 0));

            UWB_PrimitiveRectangle wall10 = new UWB_PrimitiveRectangle();
            wall10.setFlatColor(Color.Navy);
            wall10.setCorners(new Vector3(18, 78, 0), new Vector3(22, 122, 0));

            UWB_PrimitiveRectangle wall11 = new UWB_PrimitiveRectangle();
            wall11.setFlatColor(Color.Navy);
            wall11.setCorners(new Vector3(18, 138, 0), new Vector3(62, 142, 0));

            UWB_PrimitiveRectangle wall12 = new UWB_PrimitiveRectangle();
            wall12.setFlatColor(Color.Navy);
            wall12.setCorners(new Vector3(38, 98, 0), new Vector3(62, 102, 0));

            UWB_PrimitiveRectangle wall13 = new UWB_PrimitiveRectangle();
            wall13.setFlatColor(Color.Navy);
            wall13.setCorners(new Vector3(58, 118, 0), new Vector3(82, 122, 0));

            UWB_PrimitiveRectangle wall14 = new UWB_PrimitiveRectangle();
            wall14.setFlatColor(Color.Navy);
            wall14.setCorners(new Vector3(78, 58, 0), new Vector3(82, 156, 0));

            UWB_PrimitiveRectangle wall15 = new UWB_PrimitiveRectangle();
            wall15.setFlatColor(Color.Navy);
            wall15.setCorners(new Vector3(62, 38, 0), new Vector3(102, 42, 0));

            UWB_PrimitiveRectangle wall16 = new UWB_PrimitiveRectangle();
            wall16.setFlatColor(Color.Navy);
            wall16.setCorners(new Vector3(78, 18, 0), new Vector3(122, 22, 0));

            UWB_PrimitiveRectangle wall17 = new UWB_PrimitiveRectangle();
            wall17.setFlatColor(Color.Navy);
            wall17.setCorners(new Vector3(118, 22, 0), new Vector3(122, 58, 0));

            UWB_PrimitiveRectangle wall18 = new UWB_PrimitiveRectangle();
            wall18.setFlatColor(Color.Navy);
            wall18.setCorners(new Vector3(82, 58, 0), new Vector3(122, 62, 0));

            UWB_PrimitiveRectangle wall19 = new UWB_PrimitiveRectangle();
            wall19.setFlatColor(Color.Navy);
            wall19.setCorners(new Vector3(138, 18, 0), new Vector3(142, 138, 0));

            UWB_PrimitiveRectangle wall20 = new UWB_PrimitiveRectangle();
            wall20.setFlatColor(Color.Navy);
            wall20.setCorners(new Vector3(98, 78, 0), new Vector3(138, 82, 0));

            UWB_PrimitiveRectangle wall21 = new UWB_PrimitiveRectangle();
            wall21.setFlatColor(Color.Navy);
            wall21.setCorners(new Vector3(82, 98, 0), new Vector3(122, 102, 0));

            UWB_PrimitiveRectangle wall22 = new UWB_PrimitiveRectangle();
            wall22.setFlatColor(Color.Navy);
            wall22.setCorners(new Vector3(118, 102, 0), new Vector3(122, 122, 0));

            UWB_PrimitiveRectangle wall23 = new UWB_PrimitiveRectangle();
            wall23.setFlatColor(Color.Navy);
            wall23.setCorners(new Vector3(98, 118, 0), new Vector3(102, 138, 0));

            UWB_PrimitiveRectangle wall24 = new UWB_PrimitiveRectangle();
            wall24.setFlatColor(Color.Navy);
            wall24.setCorners(new Vector3(98, 138, 0), new Vector3(142, 142, 0));

            UWB_PrimitiveRectangle wall25 = new UWB_PrimitiveRectangle();
            wall25.setFlatColor(Color.Navy);
            wall25.setCorners(new Vector3(142, 98, 0), new Vector3(200, 102, 0));

            UWB_PrimitiveRectangle wall26 = new UWB_PrimitiveRectangle();
            wall26.setFlatColor(Color.Navy);
            wall26.setCorners(new Vector3(168, 18, 0), new Vector3(172, 98, 0));

            // Hidden, yet still in wallList. It blocks asteroids and bullets but not the hull,
            // because of the shortened loop in collideHeroWithWalls.
            UWB_PrimitiveRectangle wall27 = new UWB_PrimitiveRectangle();
            wall27.setVisible(false);
            wall27.setFlatColor(Color.Orange);
            wall27.setCorners(new Vector3(136, 138, 0), new Vector3(142, 161, 0));

            // Append order sets wall indices. This one must stay last for collideHeroWithWalls to
            // skip it.
            wallList.append(wall1);
            wallList.append(wall4);
            wallList.append(wall2);
            wallList.append(wall3);
            wallList.append(wall5);
            wallList.append(wall6);
            wallList.append(wall7);
            wallList.append(wall8);
            wallList.append(wall9);
            wallList.append(wall10);
            wallList.append(wall11);
            wallList.append(wall12);
            wallList.append(wall13);
            wallList.append(wall14);
            wallList.append(wall15);
            wallList.append(wall16);
            wallList.append(wall17);
            wallList.append(wall18);
            wallList.append(wall19);
            wallList.append(wall20);
            wallList.append(wall21);
            wallList.append(wall22);
            wallList.append(wall23);
            wallList.append(wall24);
            wallList.append(wall25);
            wallList.append(wall26);
            wallList.append(wall27);

            mWalls.setPrimitive(wallList);
            #endregion

            mLastSpacePortUpdate = 0;

            #region Hull translation
            // Puts the hull back at (10,5), near the bottom-left corner, at 0.7 scale. Its
            // rotation is not reset here, so it keeps the facing it last had.
            UWB_XFormInfo hull_info = mHull.getXFormInfo();
            hull_info.setScale(new Vector3(.7f, .7f, 1));
            hull_info.setTranslation(new Vector3(10, 5, 0));
            mHull.setXFormInfo(hull_info);

            // Only the translation is reset, so a gun angle set by rotateGun carries over into the
            // new round.
            hull_info = mGunBase.getXFormInfo();
            hull_info.setTranslation(new Vector3(0, 0, 0));
            mGunBase.setXFormInfo(hull_info);

            hull_info = mGun.getXFormInfo();
            hull_info.setTranslation(new Vector3(0, 5.75f, 0));
            mGun.setXFormInfo(hull_info);
            #endregion

            #region Create Asteroids
            // Fourteen asteroids at fixed positions and velocities. Only their sizes are random,
            // and their spin alternates between +1 and −1.
            asteroids = new UWB_Array<UWB_SceneNode>();

            Random random = new Random();
                        
            #region Initial List
            asteroids.append(buildAsteroid(new Vector3(10, 90, 0), new Vector3(-8, -4, 0), random.NextDouble(), 1));
            asteroids.append(buildAsteroid(new Vector3(40, 10, 0), new Vector3(4, 8, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(40, 50, 0), new Vector3(8, -8, 0), random.NextDouble(), 1));
            asteroids.append(buildAsteroid(new Vector3(40, 90, 0), new Vector3(-4, 4, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(70, 10, 0), new Vector3(-8, -4, 0), random.NextDouble(), 1));
            asteroids.append(buildAsteroid(new Vector3(70, 50, 0), new Vector3(4, -8, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(70, 90, 0), new Vector3(8, 8, 0), random.NextDouble(), 1));
            asteroids.append(buildAsteroid(new Vector3(100, 10, 0), new Vector3(-4, 4, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(100, 50, 0), new Vector3(-8, -4, 0), random.NextDouble(), 1));
            asteroids.append(buildAsteroid(new Vector3(100, 90, 0), new Vector3(4, -8, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(130, 50, 0), new Vector3(-4, 4, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(130, 80, 0), new Vector3(-8, -4, 0), random.NextDouble(), 1));
            asteroids.append(buildAsteroid(new Vector3(130, 130, 0), new Vector3(4, -8, 0), random.NextDouble(), -1));
            asteroids.append(buildAsteroid(new Vector3(120, 145, 0), new Vector3(4, -4, 0), random.NextDouble(), -1));
            #endregion

            #endregion

            #region Lists Reset
            // Clears bullets and particles left from the previous round.
            mBullets.deleteAll();
            explosion.deleteAll();

            mScore = 0;

            // A round starts with 180 seconds, 3 teleports and a score of 0.
            mSecondsLeft = 180;
            mTeleportsLeft = 3;
            mAsteroidsLeft = 0;

            mExplosionCounter = 0;
            #endregion

            mGameOver = GamePlay.InPlay;

            exploded = false;
            hullFreeze = false;


            #region shattering spaceport 
            // Fresh transforms with zero spin return the two reference nodes to identity, which
            // makes mHull's translation a world position again after a docking.
            UWB_XFormInfo mHullRef_info = new UWB_XFormInfo();
            mHullRef.setXFormInfo(mHullRef_info);
            mHullRef.angularVel = 0.0f;

            UWB_XFormInfo mHullRef2_info = new UWB_XFormInfo();
            mHullRef2.setXFormInfo(mHullRef2_info);
            mHullRef2.angularVel = 0.0f;
            #endregion
        }

        /// <summary>
        /// Builds one textured circle node with the given start position, velocity and spin. The
        /// radius is random * 4 + 1, so a value of 0.5 gives radius 3, and the range is 1 up to 5.
        /// </summary>
        private UWB_SceneNode buildAsteroid(Vector3 translation, Vector3 velocity, double random, float angularVelocity)
        {
            UWB_SceneNode asteroidNode = new UWB_SceneNode();
            UWB_PrimitiveCircle asteroidCircle = new UWB_PrimitiveCircle();
            float radius = (float)(random * 4 + 1);

            asteroidCircle.setRadius(radius);
            asteroidCircle.enableTexturing(true);
            asteroidCircle.setTextureFileName("Asteroid1");

            UWB_XFormInfo asteroidInfo = asteroidNode.getXFormInfo();

            asteroidInfo.setTranslation(translation);

            asteroidNode.setPrimitive(asteroidCircle);
            asteroidNode.setVelocity(velocity);
            asteroidNode.setXFormInfo(asteroidInfo);

            asteroidNode.angularVel = angularVelocity;
            
            return asteroidNode;
        }

        private void playLaserSound()
        {
            laserSound.Play();
        }

        private void playAcidWave()
        {
            acidWave.Play();
        }

        /// <summary>
        /// While docked, the hull's translation is only an offset from the bar, so the spaceport's
        /// position is returned instead.
        /// </summary>
        public Vector3 getHeroPos()
        {
            if (hullFreeze == false)
            {
                return mHull.getXFormInfo().getTranslation();
            }
            else
            {
                UWB_XFormInfo spPortInfo = mSpaceport.getXFormInfo();
                return spPortInfo.getTranslation();
            }
        }
        #endregion
        
        #region Demo Methods

        /// <summary>
        /// GetRootNode and getActiveNode both return the root scene node.
        /// </summary>
        public UWB_SceneNode GetRootNode() { return mScene; }

        public UWB_SceneNode getActiveNode()
        {
            return mScene;
        }
        /// <summary>
        /// Copies the width and height of the world box; for the bounds set in the constructor
        /// these are 200 and 156.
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
        #endregion Demo Methods
    }
}
