/*
 * Serializes and deserializes a set of game messages with protobuf-net, as part of a partial
 * TypeModel that holds one Read and one Write overload per message type. Each Read loops over
 * field headers until the reader reports the end of the current message or sub-item. It creates
 * the target instance on the first field it sees and registers it with the reader, and it sends
 * unknown field numbers to extension data. Each Write rejects subtypes, emits fields in ascending
 * field-number order and guards optional fields with their Specified flags. It wraps nested
 * messages in sub-item tokens so they get a length prefix, then re-emits the captured extension
 * data. Nested types are handled by calling the matching Read or Write overload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace proto
{
  public sealed partial class FadeSerializer : TypeModel
  {
		/// <summary>
		/// Merges fields into the given DuelPlayer, or into a new one if null, and returns it.
		/// Field numbers 1 through 12 each map to one property. Unlike the other readers below, it
		/// sets no Specified flags, so the presence of a field is not recorded.
		/// </summary>
		private static GS2C_ListDuel.DuelPlayer Read(GS2C_ListDuel.DuelPlayer message, ProtoReader reader)
		{
			while (true)
			{
				int num;
				// A header of zero or less means the current message or sub-item has no more
				// fields; that is the only way the loop ends.
				if ((num = reader.ReadFieldHeader()) <= 0)
				{
					break;
				}
				if (num == 1)
				{
					// Creating the instance lazily, on the first field, lets a caller-supplied
					// instance be merged into. NoteObject registers the new instance with the
					// reader for its reference tracking, so it must run before any nested reads.
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.Vip = reader.ReadInt32();
				}
				else if (num == 2)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					// A null result leaves the existing Name unchanged rather than clearing it;
					// the same pattern is used for every string field in this file.
					string text = reader.ReadString();
					if (text != null)
					{
						message.Name = text;
					}
				}
				else if (num == 3)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					string text2 = reader.ReadString();
					if (text2 != null)
					{
						message.Pid = text2;
					}
				}
				else if (num == 4)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					string text3 = reader.ReadString();
					if (text3 != null)
					{
						message.Union = text3;
					}
				}
				else if (num == 5)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.Combat = reader.ReadInt32();
				}
				else if (num == 6)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					// Uses the existing Formation list if there is one, otherwise creates a local
					// new list to add entries to.
					List<SkillLevel> list;
					if ((list = message.Formation) == null)
					{
						list = new List<SkillLevel>();
					}
					// The field number is saved so TryReadFieldHeader can keep consuming
					// consecutive records with the same number. For example, three field-6 records
					// in a row yield three SkillLevel entries in one pass of the do/while.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<SkillLevel> list2 = list;
						// Each entry is length-delimited, so StartSubItem bounds the nested read
						// and EndSubItem checks that exactly that many bytes were consumed.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the nested reader create a fresh SkillLevel for every
						// entry instead of merging into a previous one.
						SkillLevel item = Read((SkillLevel)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else if (num == 7)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.Guard = reader.ReadInt32();
				}
				else if (num == 8)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.Debuff = reader.ReadInt32();
				}
				else if (num == 9)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.DuelCoin = reader.ReadInt32();
				}
				else if (num == 10)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.EnterTime = reader.ReadInt32();
				}
				else if (num == 11)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					string text4 = reader.ReadString();
					if (text4 != null)
					{
						message.UnionId = text4;
					}
				}
				else if (num == 12)
				{
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					message.BeenAttNum = reader.ReadInt32();
				}
				else
				{
					// Any other field number, such as 13 or above, is kept as extension data so
					// Write can re-emit it unchanged.
					if (message == null)
					{
						message = new proto.GS2C_ListDuel.DuelPlayer();
						ProtoReader.NoteObject(message, reader);
					}
					reader.AppendExtensionData(message);
				}
			}
			// An empty payload never triggers the lazy creation above, so this guarantees a
			// non-null result even when zero fields were read.
			if (message == null)
			{
				message = new proto.GS2C_ListDuel.DuelPlayer();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes ErrorCode always and MailId only when it is flagged, then re-emits any unknown
		/// fields.
		/// </summary>
		private static void Write(GS2C_MailAtt message, ProtoWriter writer)
		{
			// The check is on the exact runtime type, so a subclass of GS2C_MailAtt throws instead
			// of being written as its base.
			if (message.GetType() != typeof(GS2C_MailAtt))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_MailAtt), message.GetType());
			}

			int errorCode = message.ErrorCode;
			// ErrorCode has no Specified flag, so field 1 is emitted even when it is 0. As a
			// varint, a negative int32 takes ten bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(errorCode, writer);
			// Both conditions must hold: a flagged but null MailId writes nothing for field 2.
			if (message.MailIdSpecified)
			{
				string mailId = message.MailId;
				if (mailId != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(mailId, writer);
				}
			}
			// Extension data goes last, after all known fields, so unknown fields captured by Read
			// survive a read/write round trip.
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// The nested not-equal checks act as a switch: 1 is ErrorCode, 2 is MailId, anything else
		/// becomes extension data.
		/// </summary>
		private static GS2C_MailAtt Read(GS2C_MailAtt message, ProtoReader reader)
		{
			while (true)
			{
				int num;
				if ((num = reader.ReadFieldHeader()) <= 0)
				{
					break;
				}
				if (num != 1)
				{
					if (num != 2)
					{
						if (message == null)
						{
							message = new GS2C_MailAtt();
							ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							message = new GS2C_MailAtt();
							ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null)
						{
							message.MailId = text;
						}
						// The flag is set after the read whether or not the string was null, so a
						// later Write re-emits field 2 whenever it is non-null.
						message.MailIdSpecified = true;
					}
				}
				else
				{
					if (message == null)
					{
						message = new GS2C_MailAtt();
						ProtoReader.NoteObject(message, reader);
					}
					message.ErrorCode = reader.ReadInt32();
				}
			}
			if (message == null)
			{
				message = new GS2C_MailAtt();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Same layout as the GS2C_MailAtt writer: ErrorCode is always field 1, and DeleteMailId is
		/// field 2 only when flagged and non-null.
		/// </summary>
		private static void Write(GS2C_MailClear message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(GS2C_MailClear))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_MailClear), message.GetType());
			}

			int errorCode = message.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(errorCode, writer);
			if (message.DeleteMailIdSpecified)
			{
				string deleteMailId = message.DeleteMailId;
				if (deleteMailId != null)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(deleteMailId, writer);
				}
			}
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// Mirrors the writer: field 1 fills ErrorCode, field 2 fills DeleteMailId and sets its
		/// flag, and other fields go to extension data.
		/// </summary>
		private static GS2C_MailClear Read(GS2C_MailClear message, ProtoReader reader)
		{
			while (true)
			{
				int num;
				if ((num = reader.ReadFieldHeader()) <= 0)
				{
					break;
				}
				if (num != 1)
				{
					if (num != 2)
					{
						if (message == null)
						{
							message = new GS2C_MailClear();
							ProtoReader.NoteObject(message, reader);
						}
						reader.AppendExtensionData(message);
					}
					else
					{
						if (message == null)
						{
							message = new GS2C_MailClear();
							ProtoReader.NoteObject(message, reader);
						}
						string text = reader.ReadString();
						if (text != null)
						{
							message.DeleteMailId = text;
						}
						message.DeleteMailIdSpecified = true;
					}
				}
				else
				{
					if (message == null)
					{
						message = new GS2C_MailClear();
						ProtoReader.NoteObject(message, reader);
					}
					message.ErrorCode = reader.ReadInt32();
				}
			}
			if (message == null)
			{
				message = new GS2C_MailClear();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// GrabTime is written whenever its flag is set, including a value of 0.
		/// </summary>
		private static void Write(GS2C_MobilityEx message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(GS2C_MobilityEx))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(proto.GS2C_MobilityEx), message.GetType());
			}

			int errorCode = message.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(errorCode, writer);
			if (message.GrabTimeSpecified)
			{
				int grabTime = message.GrabTime;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(grabTime, writer);
			}
		
			// Each HeroesGrabTime entry becomes its own field-3 record rather than a packed block.
			// An empty or null list writes nothing, so a reader cannot tell the two apart.
			List<SkillLevel> heroesGrabTime = message.HeroesGrabTime;
			if (heroesGrabTime != null)
			{
					foreach(SkillLevel current in heroesGrabTime)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					// StartSubItem and EndSubItem wrap the nested write so the entry gets a length
					// prefix matching the String wire type in the header.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// Field 1 fills ErrorCode, field 2 fills GrabTime and sets its flag, field 3 collects
		/// repeated SkillLevel entries, and anything else becomes extension data.
		/// </summary>
		private static GS2C_MobilityEx Read(GS2C_MobilityEx message, ProtoReader reader)
		{
			while (true)
			{
				int num;
				if ((num = reader.ReadFieldHeader()) <= 0)
				{
					break;
				}
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (message == null)
							{
								message = new GS2C_MobilityEx();
								ProtoReader.NoteObject(message, reader);
							}
							reader.AppendExtensionData(message);
						}
						else
						{
							if (message == null)
							{
								message = new GS2C_MobilityEx();
								ProtoReader.NoteObject(message, reader);
							}
							List<SkillLevel> list;
							if ((list = message.HeroesGrabTime) == null)
							{
								list = new List<SkillLevel>();
							}
							// Same repeated-field loop as in the DuelPlayer reader: consecutive
							// field-3 records are read in one pass, each as a fresh SkillLevel.
							int fieldNumber = reader.FieldNumber;
							do
							{
								List<SkillLevel> list2 = list;
								SubItemToken token = ProtoReader.StartSubItem(reader);
								SkillLevel item = Read((SkillLevel)null, reader);
								ProtoReader.EndSubItem(token, reader);
								list2.Add(item);
							}
							while (reader.TryReadFieldHeader(fieldNumber));
						}
					}
					else
					{
						if (message == null)
						{
							message = new GS2C_MobilityEx();
							ProtoReader.NoteObject(message, reader);
						}
						message.GrabTime = reader.ReadInt32();
						// Setting the flag here makes a read-then-write cycle reproduce field 2,
						// even when the value read was 0.
						message.GrabTimeSpecified = true;
					}
				}
				else
				{
					if (message == null)
					{
						message = new GS2C_MobilityEx();
						ProtoReader.NoteObject(message, reader);
					}
					message.ErrorCode = reader.ReadInt32();
				}
			}
			if (message == null)
			{
				message = new GS2C_MobilityEx();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// When RecvMail is null, only extension data is written, so the message can come out with
		/// no fields at all.
		/// </summary>
		private static void Write(GS2C_NewMailRecv message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(GS2C_NewMailRecv))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_NewMailRecv), message.GetType());
			}

			Mail recvMail = message.RecvMail;
			if (recvMail != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(recvMail, writer);
				Write(recvMail, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// Field 1 is a nested Mail; every other field number is kept as extension data.
		/// </summary>
		private static GS2C_NewMailRecv Read(GS2C_NewMailRecv message, ProtoReader reader)
		{
			while (true)
			{
				int num;
				if ((num = reader.ReadFieldHeader()) <= 0)
				{
					break;
				}
				if (num != 1)
				{
					if (message == null)
					{
						message = new GS2C_NewMailRecv();
						ProtoReader.NoteObject(message, reader);
					}
					reader.AppendExtensionData(message);
				}
				else
				{
					if (message == null)
					{
						message = new GS2C_NewMailRecv();
						ProtoReader.NoteObject(message, reader);
					}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing the current RecvMail means a second field-1 record merges into the
					// same Mail instance instead of replacing it. The result is stored back only
					// when it is non-null.
					Mail readMail = Read(message.RecvMail, reader);
					ProtoReader.EndSubItem(token, reader);
					Mail mail = readMail;
					if (mail != null)
					{
						message.RecvMail = mail;
					}
				}
			}
			if (message == null)
			{
				message = new GS2C_NewMailRecv();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Writes up to ten fields. ErrorCode is always written; NPCId, NPCClickType, Price,
		/// OtherPlayers, MedalExNum, Param and OtherGrabPlayers depend on their Specified flags;
		/// the two lists are written entry by entry.
		/// </summary>
		private static void Write(GS2C_NPCClick message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(GS2C_NPCClick))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_NPCClick), message.GetType());
			}

			int errorCode = message.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(errorCode, writer);
			if (message.NPCIdSpecified)
			{
				int npcId = message.NPCId;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(npcId, writer);
			}
			if (message.NPCClickTypeSpecified)
			{
				NPCType npcClickType = message.NPCClickType;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				// The enum is checked value by value: each value from 0 to 14 is written as the
				// same integer. For example, a click type of 7 falls through seven checks and
				// writes 7, while 15 reaches the throw.
				int clickType = (int)npcClickType;
				if (clickType != 0)
				{
					if (clickType != 1)
					{
						if (clickType != 2)
						{
							if (clickType != 3)
							{
								if (clickType != 4)
								{
									if (clickType != 5)
									{
										if (clickType != 6)
										{
											if (clickType != 7)
											{
												if (clickType != 8)
												{
													if (clickType != 9)
													{
														if (clickType != 10)
														{
															if (clickType != 11)
															{
																if (clickType != 12)
																{
																	if (clickType != 13)
																	{
																		if (clickType != 14)
																		{
																			// The header for field 3 has already been written at
																			// this point, so the exception is raised partway
																			// through the output.
																			ProtoWriter.ThrowEnumException(writer, (object)npcClickType);
																		}
																		else
																		{
																			ProtoWriter.WriteInt32(14, writer);
																		}
																	}
																	else
																	{
																		ProtoWriter.WriteInt32(13, writer);
																	}
																}
																else
																{
																	ProtoWriter.WriteInt32(12, writer);
																}
															}
															else
															{
																ProtoWriter.WriteInt32(11, writer);
															}
														}
														else
														{
															ProtoWriter.WriteInt32(10, writer);
														}
													}
													else
													{
														ProtoWriter.WriteInt32(9, writer);
													}
												}
												else
												{
													ProtoWriter.WriteInt32(8, writer);
												}
											}
											else
											{
												ProtoWriter.WriteInt32(7, writer);
											}
										}
										else
										{
											ProtoWriter.WriteInt32(6, writer);
										}
									}
									else
									{
										ProtoWriter.WriteInt32(5, writer);
									}
								}
								else
								{
									ProtoWriter.WriteInt32(4, writer);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(3, writer);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(2, writer);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(1, writer);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(0, writer);
				}
			}
		
			// NPCSells entries go out as repeated field-4 records, and HireHeroes below as field-5
			// records, each as a length-prefixed sub-item.
			List<ItemAttr> npcSells = message.NPCSells;
			if (npcSells != null)
			{
				foreach(ItemAttr current in npcSells)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}

			List<HeroAttr> hireHeroes = message.HireHeroes;
			if (hireHeroes != null)
			{
					foreach(HeroAttr current2 in hireHeroes)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			// Price and Param are strings, so each needs its flag set and a non-null value to be
			// written.
			if (message.PriceSpecified)
			{
				string price = message.Price;
				if (price != null)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					ProtoWriter.WriteString(price, writer);
				}
			}
			// OtherPlayers, MedalExNum and OtherGrabPlayers are plain int32 varints on fields 7, 8
			// and 10, each written whenever flagged.
			if (message.OtherPlayersSpecified)
			{
				int otherPlayers = message.OtherPlayers;
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(otherPlayers, writer);
			}
			if (message.MedalExNumSpecified)
			{
				int medalExNum = message.MedalExNum;
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(medalExNum, writer);
			}
			if (message.ParamSpecified)
			{
				string param = message.Param;
				if (param != null)
				{
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					ProtoWriter.WriteString(param, writer);
				}
			}
			if (message.OtherGrabPlayersSpecified)
			{
				int otherGrabPlayers = message.OtherGrabPlayers;
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(otherGrabPlayers, writer);
			}
			ProtoWriter.AppendExtensionData(message, writer);
		}

		/// <summary>
		/// Decodes the ten known fields of GS2C_NPCClick; a deeper nesting position in the
		/// not-equal chain means a higher field number, and numbers above 10 become extension data.
		/// </summary>
		private static GS2C_NPCClick Read(GS2C_NPCClick message, ProtoReader reader)
		{
			// Declared once outside the loop and overwritten each time field 3 is read, so its
			// default is never stored on its own.
			NPCType value = default(NPCType);
			while (true)
			{
				int num;
				if ((num = reader.ReadFieldHeader()) <= 0)
				{
					break;
				}
				if (num != 1)
				{
					if (num != 2)
					{
						if (num != 3)
						{
							if (num != 4)
							{
								if (num != 5)
								{
									if (num != 6)
									{
										if (num != 7)
										{
											if (num != 8)
											{
												if (num != 9)
												{
													if (num != 10)
													{
														if (message == null)
														{
															message = new GS2C_NPCClick();
															ProtoReader.NoteObject(message, reader);
														}
														reader.AppendExtensionData(message);
													}
													else
													{
														if (message == null)
														{
															message = new GS2C_NPCClick();
															ProtoReader.NoteObject(message, reader);
														}
														message.OtherGrabPlayers = reader.ReadInt32();
														message.OtherGrabPlayersSpecified = true;
													}
												}
												else
												{
													if (message == null)
													{
														message = new GS2C_NPCClick();
														ProtoReader.NoteObject(message, reader);
													}
													string text = reader.ReadString();
													if (text != null)
													{
														message.Param = text;
													}
													message.ParamSpecified = true;
												}
											}
											else
											{
												if (message == null)
												{
													message = new GS2C_NPCClick();
													ProtoReader.NoteObject(message, reader);
												}
												message.MedalExNum = reader.ReadInt32();
												message.MedalExNumSpecified = true;
											}
										}
										else
										{
											if (message == null)
											{
												message = new GS2C_NPCClick();
												ProtoReader.NoteObject(message, reader);
											}
											message.OtherPlayers = reader.ReadInt32();
											message.OtherPlayersSpecified = true;
										}
									}
									else
									{
										if (message == null)
										{
											message = new GS2C_NPCClick();
											ProtoReader.NoteObject(message, reader);
										}
										string text2 = reader.ReadString();
										if (text2 != null)
										{
											message.Price = text2;
										}
										message.PriceSpecified = true;
									}
								}
								else
								{
									if (message == null)
									{
										message = new GS2C_NPCClick();
										ProtoReader.NoteObject(message, reader);
									}
									List<HeroAttr> list;
									if ((list = message.HireHeroes) == null)
									{
										list = new List<HeroAttr>();
									}
									// Consecutive field-5 records are gathered in one pass, each
									// read as a fresh HeroAttr.
									int fieldNumber = reader.FieldNumber;
									do
									{
										List<HeroAttr> list2 = list;
										SubItemToken token = ProtoReader.StartSubItem(reader);
										HeroAttr item = Read((HeroAttr)null, reader);
										ProtoReader.EndSubItem(token, reader);
										list2.Add(item);
									}
									while (reader.TryReadFieldHeader(fieldNumber));
								}
							}
							else
							{
								if (message == null)
								{
									message = new GS2C_NPCClick();
									ProtoReader.NoteObject(message, reader);
								}
								List<ItemAttr> list3;
								if ((list3 = message.NPCSells) == null)
								{
									list3 = new List<ItemAttr>();
								}
								// Same loop for field-4 NPCSells entries, each read as a fresh
								// ItemAttr.
								int fieldNumber = reader.FieldNumber;
								do
								{
									List<ItemAttr> list4 = list3;
									SubItemToken token = ProtoReader.StartSubItem(reader);
									ItemAttr item = Read((ItemAttr)null, reader);
									ProtoReader.EndSubItem(token, reader);
									list4.Add(item);
								}
								while (reader.TryReadFieldHeader(fieldNumber));
							}
						}
						else
						{
							if (message == null)
							{
								message = new GS2C_NPCClick();
								ProtoReader.NoteObject(message, reader);
							}
							// The raw integer is accepted only in the range 0 through 14 and maps
							// to the NPCType with the same value. For example, 3 becomes
							// (NPCType)3, while 20 reaches ThrowEnumException.
							int num2 = reader.ReadInt32();
							if (num2 != 0)
							{
								if (num2 != 1)
								{
									if (num2 != 2)
									{
										if (num2 != 3)
										{
											if (num2 != 4)
											{
												if (num2 != 5)
												{
													if (num2 != 6)
													{
														if (num2 != 7)
														{
															if (num2 != 8)
															{
																if (num2 != 9)
																{
																	if (num2 != 10)
																	{
																		if (num2 != 11)
																		{
																			if (num2 != 12)
																			{
																				if (num2 != 13)
																				{
																					if (num2 != 14)
																					{
																						reader.ThrowEnumException(typeof(NPCType), num2);
																					}
																					else
																					{
																						value = (NPCType)14;
																					}
																				}
																				else
																				{
																					value = (NPCType)13;
																				}
																			}
																			else
																			{
																				value = (NPCType)12;
																			}
																		}
																		else
																		{
																			value = (NPCType)11;
																		}
																	}
																	else
																	{
																		value = (NPCType)10;
																	}
																}
																else
																{
																	value = (NPCType)9;
																}
															}
															else
															{
																value = (NPCType)8;
															}
														}
														else
														{
															value = (NPCType)7;
														}
													}
													else
													{
														value = (NPCType)6;
													}
												}
												else
												{
													value = (NPCType)5;
												}
											}
											else
											{
												value = (NPCType)4;
											}
										}
										else
										{
											value = (NPCType)3;
										}
									}
									else
									{
										value = (NPCType)2;
									}
								}
								else
								{
									value = (NPCType)1;
								}
							}
							else
							{
								value = (NPCType)0;
							}
							// The value and its flag are set together, so a later Write re-emits
							// field 3.
							message.NPCClickType = value;
							message.NPCClickTypeSpecified = true;
						}
					}
					else
					{
						if (message == null)
						{
							message = new GS2C_NPCClick();
							ProtoReader.NoteObject(message, reader);
						}
						message.NPCId = reader.ReadInt32();
						// NPCId and the int fields above set their flags right after the read, so
						// zero values still round-trip.
						message.NPCIdSpecified = true;
					}
				}
				else
				{
					if (message == null)
					{
						message = new GS2C_NPCClick();
						ProtoReader.NoteObject(message, reader);
					}
					message.ErrorCode = reader.ReadInt32();
				}
			}
			if (message == null)
			{
				message = new GS2C_NPCClick();
				ProtoReader.NoteObject(message, reader);
			}
			return message;
		}

		/// <summary>
		/// Field 1 is always written; ChestType and FreeOrCost are written when flagged; each
		/// RewardItem entry is a separate field-4 sub-item; extension data comes last.
		/// </summary>
		private static void Write(GS2C_OpenChest message, ProtoWriter writer)
		{
			if (message.GetType() != typeof(GS2C_OpenChest))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(GS2C_OpenChest), message.GetType());
			}

			int errorCode = message.ErrorCode;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(errorCode, writer);

			if (message.ChestTypeSpecified)
			{
				int chestType = message.ChestType;
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(chestType, writer);
			}
			if (message.FreeOrCostSpecified)
			{
				// The bool goes out as a varint, 1 for true and 0 for false, and it is written
				// even when false as long as the flag is set.
				bool freeOrCost = message.FreeOrCost;
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteBoolean(freeOrCost, writer);
			}
			
			List<SkillLevel> rewardItem = message.RewardItem;
			if (rewardItem != null)
			{
					// A null or empty RewardItem list emits no field-4 records.
					foreach(SkillLevel current in rewardItem)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			ProtoWriter.AppendExtensionData(message, writer);
		}
	}
}
