/*
 * Moves one object and the main camera in response to touch input and scene setup calls. A caller
 * first hands over the object through SetTransformRotateAround, and the other methods then read or
 * write that Transform together with Camera.main. Update reads the touch state on each call. One
 * finger spins the object about the world origin, and two fingers either pan the camera or move it
 * along its view direction, with gesture state kept in fields between calls. SaveTransform and
 * LoadTransform write and read the object's Euler angles and the camera position as plain text
 * lines.
 */
using UnityEngine;
using System;
using System.IO;

public class TransformObject {
	
		public float MinDist = 2f;
		public float MaxDist = 50f;
		
		/// <summary>
		/// Positions where the first and second finger landed, recorded on TouchPhase.Began and
		/// used as the reference for later moves of that gesture.
		/// </summary>
		Vector2 PrevPt1, PrevPt2;
		/// <summary>
		/// twofingerDist is the finger spread in pixels when the second finger lands. zMin, zMax
		/// and zStep bound and scale the dolly in Update, and RotationSpeed is degrees of rotation
		/// per pixel of finger movement.
		/// </summary>
		float twofingerDist, zMin=-12.0f, zMax=1.0f, RotationSpeed=1.5f, zStep=1.5f;
		/// <summary>
		/// Camera position when the second finger landed. Pan and dolly offsets are applied to this
		/// rather than to the current position, so a gesture's movement does not pile up across
		/// frames.
		/// </summary>
		Vector3 oldcamPos;
		Transform mMoveObject;
		/// <summary>
		/// Two-finger gesture mode: 0 while undecided, 1 for pan, 2 for dolly. Once it is set to 1
		/// or 2 it holds until a finger lifts.
		/// </summary>
		int mMode = 0;
		/// <summary>
		/// Counts frames in which both fingers moved, capped at 4. The gesture takes effect only
		/// from the fourth such frame.
		/// </summary>
		int mStep = 0;
		
		public bool EnabledMoving { get; set; }
		public Transform MoveObject { get { return mMoveObject; } }
		
		Vector3 RotCenter;
		
		public TransformObject() {
				EnabledMoving = true;
		}
		
		public void SetTransformRotateAround(Transform goMove) {
				mMoveObject = goMove;
				// The field is assigned before the check, so a null argument leaves mMoveObject
				// null and later calls that use it will throw.
				if(mMoveObject == null) {
					Debug.LogWarning("Error! Cannot find object!");
					return;
				}
		}
		
		public void ResetAll() {
				mMoveObject.position = Vector3.zero;
				mMoveObject.rotation = Quaternion.identity;
				// This overrides the identity rotation set just before, leaving the object turned
				// 180 degrees about Y.
				mMoveObject.eulerAngles = new Vector3(0, 180, 0);
			
				Camera.main.transform.position = new Vector3(0.0f, 0.0f, -5.0f);
		}
		
		public void SaveTransform(StreamWriter wr) {
				// Block layout: this header, three Euler angles, three camera coordinates, one
				// value per line, then an END line.
				wr.WriteLine("SCENE_SETTING");
				
				Vector3 r = mMoveObject.eulerAngles;
				wr.WriteLine(r.x);
				wr.WriteLine(r.y);
				wr.WriteLine(r.z);
				
				Vector3 p = Camera.main.transform.position;
				wr.WriteLine(p.x);
				wr.WriteLine(p.y);
				wr.WriteLine(p.z);
				
				wr.WriteLine("END");
		}
		
		public void LoadTransform(StreamReader sr) {
				double rx, ry, rz, tx, ty, tz;
				string ln;
			
				// The SCENE_SETTING header is not read here, so the caller must already have
				// consumed it for the first line read to be the X angle. Double.Parse throws on a
				// line that is not a number, or on null when the stream ends early.
				ln = sr.ReadLine();
				rx = Double.Parse(ln); // eulerAngles.x
				ln = sr.ReadLine();
				ry = Double.Parse(ln); // eulerAngles.y
				ln = sr.ReadLine();
				rz = Double.Parse(ln); // eulerAngles.z
				mMoveObject.eulerAngles = new Vector3((float)rx, (float)ry, (float)rz);
				
				ln = sr.ReadLine();
				tx = Double.Parse(ln); // camera position x
				ln = sr.ReadLine();
				ty = Double.Parse(ln); // camera position y
				ln = sr.ReadLine();
				tz = Double.Parse(ln); // camera position z
				Camera.main.transform.position = new Vector3((float)tx, (float)ty, (float)tz);
				
				// Consumes the END line without checking its contents.
				ln = sr.ReadLine();
		}
		
		public void SetRotation(double rx, double ry, double rz) {
				mMoveObject.eulerAngles = new Vector3((float)rx, (float)ry, (float)rz);
		}
		
		public void SetCameraPosition(double tx, double ty, double tz, int sceneID) {
				// Shifts the object and the camera by a per-scene offset. Example for sceneID 7
				// with (0, 0, -5): the object moves by (0.45, 0.22, -0.15) along its own axes and
				// the camera lands at (-0.45, 0.22, -5.15). Each call translates the object again,
				// so repeated calls add up.
				if(sceneID == 2) {
						RotCenter.x = 0.0f;
						RotCenter.y = -0.3f;
						RotCenter.z = 0.0f;
				} else if(sceneID == 7) {
						RotCenter.x = 0.45f;
						RotCenter.y = 0.22f;
						RotCenter.z = -0.15f;
				} else if(sceneID == 8) {
						RotCenter.x = 0.25f;
						RotCenter.y = 0.9f;
						RotCenter.z = 0.0f;
				} else {
						RotCenter.x = 0.0f;
						RotCenter.y = 0.0f;
						RotCenter.z = 0.0f;
				}

				mMoveObject.Translate(RotCenter);
				Vector3 pos = new Vector3((float)tx, (float)ty, (float)tz);
				pos.x -= RotCenter.x;
				pos.y += RotCenter.y;
				pos.z += RotCenter.z;
				Camera.main.transform.position = pos;
		}
		
		public void SetCamera(Vector3 pos) {
				// Builds screen-aligned axes from the view: forward crossed with down gives right,
				// and forward crossed with right gives up. For a camera looking along +Z these
				// come out as (1,0,0) and (0,1,0).
				Vector3 viewVector = Camera.main.transform.forward;
				Vector3 rightVector = Vector3.Cross(viewVector, Vector3.down);
				Vector3 upVector = Vector3.Cross(viewVector, rightVector);
				
				Vector3 target = Camera.main.transform.position;
				target += rightVector*pos.x;
				// pos.z is ignored and Y is lowered by 0.15. The offset is added to the camera's
				// current position, so each call moves it further.
				target += upVector*(pos.y-0.15f);
				
				Camera.main.transform.position = target;
		}

		public void SetQuizCamera(Vector3 pos) {
				Vector3 viewVector = Camera.main.transform.forward;
				Vector3 rightVector = Vector3.Cross(viewVector, Vector3.down);
				Vector3 upVector = Vector3.Cross(viewVector, rightVector);
				
				Vector3 target = Camera.main.transform.position;
				target += rightVector*pos.x;
				target += upVector*pos.y;
				// Unlike SetCamera, Y has no offset and Z is set absolutely rather than added.
				target.z = pos.z;

				Camera.main.transform.position = target;
		}
				
		public void Update() {
				if(!EnabledMoving) return;
				
				Vector3 mDistance = mMoveObject.position - Camera.main.transform.position;
				float mDist = Math.Abs(mDistance.magnitude);
				
				Vector3 viewVector = Camera.main.transform.forward;
				Vector3 rightVector = Vector3.Cross(viewVector, Vector3.down);
				Vector3 upVector = Vector3.Cross(viewVector, rightVector);
				
				if(Input.touchCount == 1) {
						if(Input.GetTouch(0).phase == TouchPhase.Began) {
								PrevPt1 = Input.GetTouch(0).position;
						}
						if(Input.GetTouch(0).phase == TouchPhase.Moved) {							
							// Make it move only if the finger is swiping over a long distance.
							float diffX, diffY;
							float adpos;
							
							diffX = PrevPt1.x - Input.GetTouch(0).position.x;
							diffY = PrevPt1.y - Input.GetTouch(0).position.y;
							// Manhattan distance from where the finger landed. Until it exceeds 10
							// pixels, small jitters do not rotate the object.
							adpos = Mathf.Abs(diffX) + Mathf.Abs(diffY);
							
							if(adpos > 10.0f) {
									diffX = Input.GetTouch(0).deltaPosition.x;
									diffY = Input.GetTouch(0).deltaPosition.y;				
									// Past the threshold, each frame's own deltaPosition drives
									// rotation about the world origin. Horizontal drag turns
									// around the object's up axis and vertical drag around world
									// X, so a 4-pixel horizontal step gives -6 degrees.
									mMoveObject.RotateAround(Vector3.zero, mMoveObject.transform.up, -diffX*RotationSpeed);
									mMoveObject.RotateAround(Vector3.zero, Vector3.right, diffY*RotationSpeed);
							}
						}
				}
				
				if(Input.touchCount == 2) {
					if(Input.GetTouch(0).phase == TouchPhase.Began) {
							PrevPt1 = Input.GetTouch(0).position;
							mMode = 0;
					}
					if(Input.GetTouch(1).phase == TouchPhase.Began) {
							PrevPt2 = Input.GetTouch(1).position;
							// PrevPt1 comes from the first finger's Began, or from the one-finger
							// branch if that finger landed while it was alone.
							float dx = PrevPt1.x - PrevPt2.x;
							float dy = PrevPt1.y - PrevPt2.y;
							twofingerDist =  Mathf.Sqrt(dx*dx + dy*dy);
							oldcamPos = Camera.main.transform.position;
							mMode = 0;
					}
					if(Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved) {
						// Delay till the second finger moves too!
						if(mStep < 4)
							++mStep;
					}
					if(Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved && mStep >= 4) {
						float diffX, diffY;
						float dist;
						
						diffX = Input.GetTouch(0).position.x - Input.GetTouch(1).position.x;
						diffY = Input.GetTouch(0).position.y - Input.GetTouch(1).position.y;
						dist =  Mathf.Sqrt(diffX*diffX + diffY*diffY);
						
						float adpos;

						Vector3 target = Camera.main.transform.position;
						Vector2 AllPrevPos = PrevPt1-Input.GetTouch(0).position;
						Vector2 AllPrevPos2 = PrevPt2-Input.GetTouch(1).position;
						// travelRatio is the larger finger travel divided by the smaller, e.g. 60 and 30
						// pixels give 2. If one finger has not moved, the division gives infinity,
						// which fails the < 3 test.
						float travel1 = AllPrevPos.magnitude;
						float travel2 = AllPrevPos2.magnitude;
						float travelRatio;
						if(travel1 > travel2)
							travelRatio = travel1/travel2;
						else
							travelRatio = travel2/travel1;
						// Pan is chosen when both fingers travelled in the same general direction
						// (positive dot product) by similar distances. Otherwise the gesture is
						// treated as a pinch.
						if((Vector2.Dot(AllPrevPos, AllPrevPos2) > 0 && travelRatio < 3 && mMode == 0) || mMode == 1) {
								// Move camera up/down and left/right
								mMode = 1;
								
								Vector2 midPrevPos = (PrevPt1+PrevPt2) / 2.0f;
								Vector2 midCurrPos = (Input.GetTouch(0).position+Input.GetTouch(1).position) / 2.0f;
							
								diffX = midCurrPos.x - midPrevPos.x;
								diffY = midCurrPos.y - midPrevPos.y;
							
								// Midpoint travel is scaled by 0.001 world units per pixel and
								// applied against the drag direction, starting from the camera
								// position captured at touch start.
								target = oldcamPos - rightVector*diffX*0.001f;
								target -= upVector*diffY*0.001f;
						} else if(mMode == 0 || mMode == 2) { 
								// Move camera forward and back
								mMode = 2;
								// Example: fingers start 200 pixels apart and are now 300 apart,
								// so adpos is 1.5 and the camera moves 0.75 units forward from
								// oldcamPos. The checks use world Z only: forward movement stops
								// once Z reaches -0.5 and backward once Z reaches -10.5, after
								// which target keeps the current position.
								if(dist > twofingerDist) {
										if(Camera.main.transform.position.z < zMax-zStep) {
												adpos = dist / twofingerDist;
												target = oldcamPos + viewVector*zStep*(adpos-1.0f);
										}
								} else {
										if(Camera.main.transform.position.z > zMin+zStep) {
												adpos = twofingerDist / dist;
												target = oldcamPos - viewVector*zStep*(adpos-1.0f);
										}
								}
						}

						Camera.main.transform.position = target;
					}
					// Lifting either finger resets mode and frame count, so the next two-finger
					// touch chooses its mode afresh.
					if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(1).phase == TouchPhase.Ended) {
							mMode = 0;
							mStep = 0;
					}
				}
		}
}
