using System;
using System.Collections.Generic;
using System.Linq;
using LotusAPI;
using LotusAPI.Controls;
using LotusAPI.Math;
using LotusAPI.Robotics;
using LotusAPI.Utils;

namespace RobotController
{
	public partial class FormMain : System.Windows.Forms.Form
	{
		private void bt_CalibTool_Click(object sender, EventArgs e)
		{
			try
			{
				// https://stackoverflow.com/questions/32039520/eye-in-hand-robot-calibration-calculate-tool-coordinate-relative-to-flange-coor
				if (_poses.Count < 3) throw new Exception("Insufficient poses, need at least 3 poses");

				Matrixd A = new Matrixd((_poses.Count - 1) * 3, 3);
				Matrixd B = new Matrixd((_poses.Count - 1) * 3, 1);

				Matrix33d R0 = _poses[0].R;
				Vector3d P0 = _poses[0].T;
				for (int i = 1; i < _poses.Count; i++)
				{
					var R = _poses[i].R;
					var P = _poses[i].T;

					var I = R0 - R;
					var II = P - P0;

					var k = (i - 1) * 3;
					for (int j = 0; j < 3; j++)
					{
						A[k + j, 0] = I[j, 0];
						A[k + j, 1] = I[j, 1];
						A[k + j, 2] = I[j, 2];
						B[k + j] = II[j];
					}
				}
				var AT = A.Transpose();
				var X = (AT * A).Inv() * (AT * B);
				Vector3d T = new Vector3d(X[0], X[1], X[2]);

				var P_list = new List<Vector3d>();
				for (int i = 0; i < _poses.Count; i++)
				{
					var R = _poses[i].R;
					var P = _poses[i].T;
					Vector3d p = (Vector3d)(R * T + P);
					P_list.Add(p);
					Logger.Debug($"P[{i}] = {p}");
				}

				var P_mean = P_list.Average();
				var P_stdev = new Vector3d(Collection.Stdev_(P_list, v => v[0]), Collection.Stdev_(P_list, v => v[1]), Collection.Stdev_(P_list, v => v[2]));
				Logger.Warn($"p_mean = {P_mean}");
				Logger.Warn($"p_stdev = {P_stdev} <-- CHECK THIS");
				Logger.Info($"TOOL = {T}");

			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message);
				Logger.Trace(ex.StackTrace);
			}
		}

		private void bt_MANUAL_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				if (Global.RobotClient is LotusAPI.Robotics.Doosan.DoosanRobotClient client)
				{
					try
					{
						if (m_manualHandlingMode)
						{
							client.SendCmd("");
							m_manualHandlingMode = false;
							bt_MANUAL.Checked = false;
							panelJOG.Enabled = true;
						}
						else
						{
							client.SendCmd("wait_manual_guide()");
							m_manualHandlingMode = true;
							bt_MANUAL.Checked = true;
							panelJOG.Enabled = false;
						}
					}
					catch (Exception ex)
					{
						LotusAPI.Logger.Error(ex.Message);
						m_manualHandlingMode = true;
						System.Windows.Forms.Application.DoEvents();
					}
				}
			}
			catch { }
		}

		private void lblConnect_Click(object sender, EventArgs e)
		{

		}

		private void DisplayPoseCoords()
		{
			try
			{
				if (!panel_Sim.Visible) return;
				if (_sv.Scene.Nodes.ContainsKey("POSES"))
				{
					_sv.Scene.Nodes.Remove("POSES");
				}
				var node = _sv.Scene.Add("POSES");

				for (int i = 0; i < _poses.Count; i++)
				{
					node.AddCoordinates($"P{i}", 200f, _poses[i].Matrix);
				}
				_sv.Render();
			}
			catch { }
		}

		private void bt_GenProgram_Click(object sender, EventArgs e)
		{
			try
			{
				VarString v0 = new VarString("Program Name", "CALIB", false);
				VarInt v1 = new VarInt("Step", 2, false);
				VarDouble v2 = new VarDouble("Angle", 10, false);

				if (FormGetUserInput.ShowDialog(v0, v1, v2))
				{
					List<RobotPoseEx> poses = new List<RobotPoseEx>();

					RobotPoseEx p0 = GetCurrentPose();
					poses.Add(p0);
					p0.Matrix = _robotSim.RobotModel.Forward(p0.JointAngles);

					double step = (double)v2;
					int n = (int)v1;
					Logger.Debug($"Generating calibration poses ({step.ToString("F1")} x {n})...");

					for (int k = -n; k <= n; k++)
					{
						if (k == 0) continue;
						// rotate pose about X
						double angle = k * step;
						Matrix44d T = Utils.Trans4(p0.T);
						Matrix44d R = Utils.RotX_Deg(angle).Homogeneous();
						var p1 = p0.Clone();
						p1.Matrix = ((Matrix44d)(T * R * T.Inv() * p0.Matrix));
						p1.JointAngles = _robotSim.RobotModel.Inverse(p1.Matrix, p0.JointAngles);
						poses.Add(p1);
					}

					for (int k = -n; k <= n; k++)
					{
						if (k == 0) continue;
						// rotate pose about Y
						double angle = k * step;
						Matrix44d T = Utils.Trans4(p0.T);
						Matrix44d R = Utils.RotY_Deg(angle).Homogeneous();
						var p1 = p0.Clone();
						p1.Matrix = ((Matrix44d)(T * R * T.Inv() * p0.Matrix));
						p1.JointAngles = _robotSim.RobotModel.Inverse(p1.Matrix, p0.JointAngles);
						poses.Add(p1);
					}

					for (int k = -n; k <= n; k++)
					{
						if (k == 0) continue;
						// rotate pose about Z
						double angle = k * step;
						Matrix44d T = Utils.Trans4(p0.T);
						Matrix44d R = Utils.RotZ_Deg(angle).Homogeneous();
						var p1 = p0.Clone();
						p1.Matrix = ((Matrix44d)(T * R * T.Inv() * p0.Matrix));
						p1.JointAngles = _robotSim.RobotModel.Inverse(p1.Matrix, p0.JointAngles);
						poses.Add(p1);
					}

					_poses = poses;

					lbPoseList.Items.Clear();
					lbPoseList.Items.AddRange(poses.Select(v => v.ToString()).ToArray());
					DisplayPoseCoords();


					double[] aux = null;
					if (Global.CrrRobotInfo.AuxAxis > 0)
						aux = p0.AuxAxis.Take(Global.CrrRobotInfo.AuxAxis).ToArray();

					var prog = Global.RobotClient.GenerateProgram((string)v0, _poses, aux, "Auto calib program");

					editor.SetProgram(prog);
					editor.Visible = true;

					panelMain.Enabled = !editor.Visible;
					editor.BringToFront();
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message);
				Logger.Trace(ex.StackTrace);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
